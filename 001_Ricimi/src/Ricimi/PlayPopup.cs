/*
 * Popup subclass holding three star images plus enabled and disabled colors, with a call taking
 * the number of stars obtained.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Ricimi
{
    public class PlayPopup : Popup
    {
        public Color enabledColor;
        public Color disabledColor;

        public Image leftStarImage;
        public Image middleStarImage;
        public Image rightStarImage;

        public void SetAchievedStars(int starsObtained)
        {
        }
    }
}
