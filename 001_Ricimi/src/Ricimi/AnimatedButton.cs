/*
 * UI behaviour that receives pointer-down events through IPointerDownHandler and exposes an
 * interactable flag and an onClick property of type ButtonClickedEvent.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Ricimi
{
    public partial class AnimatedButton : UIBehaviour, IPointerDownHandler
    {
        // Flag to indicate whether the button is interactable or not.
        public bool interactable;

        protected override void Start()
        {
        }

        public ButtonClickedEvent onClick
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// The EventSystem calls this when a pointer is pressed over the object; being virtual,
        /// subclasses can extend it.
        /// </summary>
        public virtual void OnPointerDown(PointerEventData eventData)
        {
        }
    }
}
