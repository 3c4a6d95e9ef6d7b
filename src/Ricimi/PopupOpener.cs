using UnityEngine;

namespace Ricimi
{
    // A component to handle the instantiation and showing of a popup.
    public class PopupOpener : MonoBehaviour
    {
        public GameObject popupPrefab; // The popup to be instantiated and shown.

        protected Canvas m_canvas; // The canvas object to instantiate the popup under.

        protected void Start()
        {

        }

        // Handle the instantiation and showing of the popup.
        public virtual void OpenPopup()
        {
            // Find the canvas object.
            var canvas = GameObject.Find("Canvas");
            // Nothing opens without an object named Canvas carrying a Canvas component.
            if (canvas != null)
            {
                // Get the canvas component.
                m_canvas = canvas.GetComponent<Canvas>();
                if (m_canvas != null)
                {
                    // Instantiate the popup and set the canvas as its parent.
                    var popupObject = Instantiate(popupPrefab);
                    // false keeps the popup's own local layout relative to the canvas.
                    popupObject.transform.SetParent(m_canvas.transform, false);
                }
            }
        }
    }
}
