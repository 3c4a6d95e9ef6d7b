using UnityEngine;
using UnityEngine.UI;
namespace Ricimi
{
    /// <summary>
    /// Has a public SwitchSound method that UI events can call.
    /// </summary>
    public class SoundManager : MonoBehaviour
    {
        public void SwitchSound()
        {
        }
    }
}
