/*
 * UI behaviour that receives pointer enter, exit, up and down events through the EventSystem
 * handler interfaces and exposes an onClick property of type ButtonClickedEvent.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Ricimi
{
    public partial class TintedButton : UIBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerUpHandler,
        IPointerDownHandler
    {
        public ButtonClickedEvent onClick
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Each handler is virtual so subclasses can change the response to that event.
        /// </summary>
        public virtual void OnPointerEnter(PointerEventData eventData)
        {
        }

        public virtual void OnPointerExit(PointerEventData eventData)
        {
        }

        /// <summary>
        /// Unity raises pointer-up on the object that got the matching pointer-down, even after the
        /// pointer has moved off it.
        /// </summary>
        public virtual void OnPointerUp(PointerEventData eventData)
        {
        }

        public virtual void OnPointerDown(PointerEventData eventData)
        {
        }
    }
}
