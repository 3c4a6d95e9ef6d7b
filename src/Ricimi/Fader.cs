/*
 * Each fade first snaps the Image alpha to its start value, 0 or 1, then moves it by
 * deltaTime/duration each frame until it reaches or passes the end value.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Ricimi
{
    // A simple component to fade in and out a UI image.
    public class Fader : MonoBehaviour
    {
        /// <summary>
        /// At zero the step becomes infinite, so a fade ends after a single frame.
        /// </summary>
        public float duration = 0.5f; // seconds

        public void FadeIn()
        {
            StartCoroutine(FadeInCoroutine());
        }

        public void FadeOut()
        {
            StartCoroutine(FadeOutCoroutine());
        }

        /// <summary>
        /// With duration 0.5 at 60 frames per second, alpha rises about 0.033 per frame and reaches
        /// 1 in roughly 30 frames. No clamp is applied, so the last step can leave alpha slightly
        /// above 1.
        /// </summary>
        private IEnumerator FadeInCoroutine()
        {
            Image image = gameObject.GetComponent<Image>();
            var tempColor = image.color;
            tempColor.a = 0;
            image.color = tempColor;
            while (image.color.a < 1)
            {
                tempColor = image.color;
                // Fade image in
                tempColor.a += Time.deltaTime / duration;
                image.color = tempColor;

                // Wait one frame
                yield return null;
            }
        }

        /// <summary>
        /// Mirrors the fade-in, and it can likewise end with alpha slightly below 0.
        /// </summary>
        private IEnumerator FadeOutCoroutine()
        {
            Image image = gameObject.GetComponent<Image>();
            var tempColor = image.color;
            tempColor.a = 1;
            image.color = tempColor;
            while (image.color.a > 0)
            {
                tempColor = image.color;
                // Fade image out
                tempColor.a -= Time.deltaTime / duration;
                image.color = tempColor;

                // Wait one frame
                yield return null;
            }
        }
    }
}
