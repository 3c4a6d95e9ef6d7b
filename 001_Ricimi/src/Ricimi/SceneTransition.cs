/*
 * Stores a target scene name, duration and color for PerformTransition, the same values
 * Transition.LoadLevel takes.
 */
using UnityEngine;

namespace Ricimi
{
    public class SceneTransition : MonoBehaviour
    {
        public string scene;
        public float duration;
        public Color color;

        public void PerformTransition()
        {
        }
    }
}
