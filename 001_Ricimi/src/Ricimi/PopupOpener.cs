/*
 * Holds a popup prefab and a canvas reference for subclasses, with a virtual OpenPopup that
 * PlayPopupOpener overrides.
 */
using UnityEngine;

namespace Ricimi
{
    public class PopupOpener : MonoBehaviour
    {
        public GameObject popupPrefab;
        protected Canvas m_canvas;

        protected void Start()
        {
        }

        public virtual void OpenPopup()
        {
        }
    }
}
