/*
 * Holds an enabled and a disabled color for the SwapColor call.
 */
using UnityEngine;

namespace Ricimi
{
    public class ColorSwapper : MonoBehaviour
    {
        public Color enabledColor;
        public Color disabledColor;

        public void SwapColor()
        {
        }
    }
}
