using System.Collections;
using UnityEngine;

namespace Ricimi
{
    // A simple controller for a popup.
    public class Popup : MonoBehaviour
    {
        public Color backgroundColor = new Color(0, 0, 0, 0.8f); // The screen color when the popup is showing.

        public void Open()
        {
        }

        public void Close()
        {
            StartCoroutine(CloseCoroutine());
        }

        private IEnumerator CloseCoroutine()
        {
            // Uses scaled time, so with timeScale at zero the popup stays until time resumes.
            yield return new WaitForSeconds(0.5f);
            Destroy(gameObject);
        }
    }
}
