using UnityEngine;

namespace Ricimi
{
    public class Fader : MonoBehaviour
    {
        // The duration of the fading
        public float duration;

        public void FadeIn()
        {
        }

        public void FadeOut()
        {
        }
    }
}
