using UnityEngine;
using UnityEngine.UI;

namespace Ricimi
{
    /// <summary>
    /// Has a public SwitchMusic method that UI events can call.
    /// </summary>
    public class MusicManager : MonoBehaviour
    {
        public void SwitchMusic()
        {
        }
    }
}
