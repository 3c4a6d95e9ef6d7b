/*
 * Fades the volume of this object's AudioSource toward 0 or 1 over one second. Each fade starts
 * from the current volume, not from the opposite end.
 */
using System.Collections;
using UnityEngine;

namespace Ricimi
{
    public class BackgroundMusic : MonoBehaviour
    {
        public static BackgroundMusic Instance = null;

        private enum Fade
        {
            In,
            Out
        };

        public void FadeIn()
        {
            StartCoroutine(FadeCoroutine(Fade.In, 1f));
        }

        public void FadeOut()
        {
            StartCoroutine(FadeCoroutine(Fade.Out, 1f));
        }

        /// <summary>
        /// Each frame adds or subtracts deltaTime/time. With time 1 at 60 frames per second, that
        /// is about 0.017 per frame. An overshoot is clamped to the end value before the loop
        /// breaks.
        /// </summary>
        private IEnumerator FadeCoroutine(Fade fadeType, float time)
        {
            // Needs an AudioSource on the same object.
            AudioSource audio = gameObject.GetComponent<AudioSource>();
            while (true)
            {
                if (fadeType == Fade.Out)
                {
                    audio.volume -= Time.deltaTime / time;
                    if (audio.volume <= 0f)
                    {
                        audio.volume = 0f;
                        break;
                    }
                }
                else
                {
                    audio.volume += Time.deltaTime / time;
                    if (audio.volume >= 1f)
                    {
                        audio.volume = 1f;
                        break;
                    }
                }

                yield return null;
            }
        }

    }
}
