/*
 * Opener that creates the popup prefab, gives it the star count and parents it under the scene
 * object named Canvas.
 */
using UnityEngine;

namespace Ricimi
{
    public class PlayPopupOpener : PopupOpener
    {
        public int starsObtained = 3;
        public override void OpenPopup()
        {
            if (popupPrefab != null)
            {
                var canvas = GameObject.Find("Canvas");
                // The prefab is only created when an object named Canvas exists and carries a
                // Canvas component.
                m_canvas = canvas != null ? canvas.GetComponent<Canvas>() : null;
                if (m_canvas != null)
                {
                    var popupObject = Instantiate(popupPrefab);
                    var popup = popupObject.GetComponent<PlayPopup>();
                    if (popup != null)
                    {
                        popup.SetAchievedStars(starsObtained);
                        // Passing false keeps the prefab's local layout rather than its world
                        // position, so the popup sits in canvas space.
                        popup.transform.SetParent(m_canvas.transform, false);
                    }
                }
            }
        }
    }
}
