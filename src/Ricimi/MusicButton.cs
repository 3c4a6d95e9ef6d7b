/*
 * Flips the stored musicEnabled setting between 1 and 0, then refreshes the icon to match.
 */
using UnityEngine;

namespace Ricimi
{
    public class MusicButton : MonoBehaviour
    {
        public void Toggle()
        {
            //Toggles the enabled state value
            PlayerPrefs.SetInt("musicEnabled", PlayerPrefs.GetInt("musicEnabled") == 1 ? 0 : 1);

            //Updates the icon
            ToggleSprite();
        }

        public void ToggleSprite()
        {
            // Overrides the swapper's soundsEnabled default key.
            GetComponent<SpriteSwapper>().SwapSprite("musicEnabled");
        }
    }
}
