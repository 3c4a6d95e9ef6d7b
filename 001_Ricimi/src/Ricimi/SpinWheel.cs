/*
 * Holds an AnimationCurve and exposes a Spin call.
 */
using UnityEngine;

namespace Ricimi
{
    public class SpinWheel : MonoBehaviour
    {
        public AnimationCurve AnimationCurve;

        public void Spin()
        {
        }
    }
}
