using UnityEngine;

namespace Ricimi
{
    public class SceneTransition : MonoBehaviour
    {
        public string scene; // Destination scene to be loaded.
        public float duration = 1f; // Time for the transition to fade in and out.
        public Color color = Color.black; // Color of the transition while loading.

        /// <summary>
        /// Transition fades in over duration, loads the scene, then fades back out.
        /// </summary>
        public void PerformTransition()
        {
            // Run the transition.
            Transition.LoadLevel(scene, duration, color);
        }
    }
}
