/*
 * Component exposing a single SwitchSound call.
 */
using UnityEngine;

namespace Ricimi
{
    public class SoundManager : MonoBehaviour
    {
        public void SwitchSound()
        {
        }
    }
}
