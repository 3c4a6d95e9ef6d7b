/*
 * Exposes Toggle and ToggleSprite calls for a music button.
 */
using UnityEngine;

namespace Ricimi
{
    public class MusicButton : MonoBehaviour
    {
        public void Toggle()
        {
        }

        public void ToggleSprite()
        {
        }
    }
}
