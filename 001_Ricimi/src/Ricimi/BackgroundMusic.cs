/*
 * Background music component reached through a public static Instance field, with fade in and fade
 * out calls and a private enum naming the two directions.
 */
using UnityEngine;

namespace Ricimi
{
    public class BackgroundMusic : MonoBehaviour
    {
        /// <summary>
        /// A plain public static field, so any code can reassign it.
        /// </summary>
        public static BackgroundMusic Instance;

        private enum Fade
        {
            In,
            Out
        }

        public void FadeIn()
        {
        }

        public void FadeOut()
        {
        }
    }
}
