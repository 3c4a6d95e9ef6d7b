/*
 * Static entry point for loading a level by name with a transition duration and color.
 */
using UnityEngine;

namespace Ricimi
{
    public class Transition : MonoBehaviour
    {
        // Transition to the level
        public static void LoadLevel(string level, float duration, Color color)
        {
        }
    }
}
