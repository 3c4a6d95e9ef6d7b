/*
 * Popup that shows a rating of up to three stars by giving the left, middle and right star images
 * the enabled or disabled color.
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

        /// <summary>
        /// A star lights once starsObtained reaches its position. A value of 2 lights the left and
        /// middle stars and dims the right one, 0 or less dims all three, and anything above 3
        /// lights all three.
        /// </summary>
        public void SetAchievedStars(int starsObtained)
        {
            if(starsObtained >= 1)
            {
                leftStarImage.color = enabledColor;
            }
            else
            {
                leftStarImage.color = disabledColor;
            }
            if (starsObtained >= 2)
            {
                middleStarImage.color = enabledColor;
            }
            else
            {
                middleStarImage.color = disabledColor;
            }
            if (starsObtained >= 3)
            {
                rightStarImage.color = enabledColor;
            }
            else
            {
                rightStarImage.color = disabledColor;
            }
        }
    }
}
