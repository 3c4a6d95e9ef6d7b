/*
 * UI button that invokes its onClick event as soon as the pointer is pressed, not when it is
 * released, and does nothing while interactable is false.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace Ricimi
{
    public class AnimatedButton : UIBehaviour, IPointerDownHandler
    {
        public class ButtonClickedEvent : UnityEvent { }

        public bool interactable = true;

        private ButtonClickedEvent m_onClick = new ButtonClickedEvent();

        protected override void Start()
        {
            base.Start();
        }

        /// <summary>
        /// Assigning a new event replaces the old one, so listeners on the previous event stop
        /// being called.
        /// </summary>
        public ButtonClickedEvent onClick { get { return m_onClick; } set { m_onClick = value; } }

        public virtual void OnPointerDown(PointerEventData eventData)
        {
            if (!interactable)
                return;

            onClick.Invoke();
        }
    }
}
