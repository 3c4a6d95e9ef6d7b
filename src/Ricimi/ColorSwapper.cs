/*
 * Tints this object's Image with enabledColor when the soundsEnabled preference is 1. Otherwise it
 * uses disabledColor, which also covers a preference that was never set.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Ricimi
{
    public class ColorSwapper : MonoBehaviour
    {
        public Color enabledColor;
        public Color disabledColor;

        public void SwapColor()
        {
            if (PlayerPrefs.GetInt("soundsEnabled") == 1)
            {
                GetComponent<Image>().color = enabledColor;
            }
            else
            {
                GetComponent<Image>().color = disabledColor;
            }
        }
    }
}
