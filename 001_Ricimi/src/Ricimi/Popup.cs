/*
 * Popup component with a background color and Open and Close calls.
 */
using UnityEngine;

namespace Ricimi
{
    public class Popup : MonoBehaviour
    {
        public Color backgroundColor;

        public void Open()
        {
        }

        public void Close()
        {
        }
    }
}
