/*
 * Creates an object that survives scene loads and covers the screen with a colored overlay. The
 * overlay fades in over duration seconds, then the named scene loads, then it fades out again and
 * the object destroys itself.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Ricimi
{
    // A very versatile transition tool.
    public class Transition : MonoBehaviour
    {
        // Loads a new scene with a smooth transition.
        public static void LoadLevel(string level, float duration, Color color)
        {
            GameObject fade = new GameObject();
            Transition transition = fade.AddComponent<Transition>();
            // Keeping the object through the scene load lets the coroutine go on to run the
            // fade-out.
            DontDestroyOnLoad(fade);
            transition.StartCoroutine(transition.makeImage(level, duration, color));
        }

        IEnumerator makeImage(string level, float duration, Color fadeColor)
        {
            Canvas canvas = gameObject.AddComponent<Canvas>();
            canvas.renderMode = RenderMode.ScreenSpaceOverlay;
            // The highest sorting order draws this overlay above every other canvas.
            canvas.sortingOrder = 32767;
            // The overlay starts at fadeColor's own alpha, so a fully opaque color skips the
            // fade-in and loads the scene on the first frame.
            gameObject.AddComponent<Image>().color = fadeColor;
            while (gameObject.GetComponent<Image>().color.a < 1)
            {
                Color tempColor = gameObject.GetComponent<Image>().color;
                tempColor.a += Time.deltaTime / duration;

                gameObject.GetComponent<Image>().color = tempColor;
                yield return null;
            }

            // The load completes on a later frame, so the fade-out plays over the new scene.
            SceneManager.LoadScene(level);

            while (gameObject.GetComponent<Image>().color.a > 0)
            {
                Color tempColor = gameObject.GetComponent<Image>().color;
                tempColor.a -= Time.deltaTime / duration;
                gameObject.GetComponent<Image>().color = tempColor;

                yield return null;
            }
            yield return null;
            Destroy(gameObject);
        }
    }
}
