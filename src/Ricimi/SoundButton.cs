/*
 * Flips the soundsEnabled preference between 0 and 1, where an unset value becomes 1, and then
 * refreshes the icon through the SpriteSwapper on the same object.
 */
using UnityEngine;

namespace Ricimi
{
    public class SoundButton : MonoBehaviour
    {
        public void Toggle()
        {
            //Toggles the enabled state value
            PlayerPrefs.SetInt("soundsEnabled", PlayerPrefs.GetInt("soundsEnabled") == 1 ? 0 : 1);

            //Updates the icon
            ToggleSprite();
        }

        public void ToggleSprite()
        {
            GetComponent<SpriteSwapper>().SwapSprite();
        }
    }
}
