/*
 * Exposes Toggle and ToggleSprite calls for a sound button.
 */
using UnityEngine;

namespace Ricimi
{
    public class SoundButton : MonoBehaviour
    {
        public void Toggle()
        {
        }

        public void ToggleSprite()
        {
        }
    }
}
