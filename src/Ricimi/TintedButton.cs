using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace Ricimi
{
    public class TintedButton : UIBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerUpHandler, IPointerDownHandler
    {
        public class ButtonClickedEvent : UnityEvent { }

        private ButtonClickedEvent m_onClick = new ButtonClickedEvent();

        // Public event property that can be accessed from the editor
        public ButtonClickedEvent onClick { get { return m_onClick; } set { m_onClick = value; } }

        // When the mouse hovers over the GameObject, it turns to this color.
        private static readonly Color m_hoverTint = new Color(0.85f, 0.85f, 0.85f);
        // When the button is pressed, it turns to this color.
        private static readonly Color m_pressedTint = new Color(0.7f, 0.7f, 0.7f);

        /// <summary>
        /// Tints replace the image color outright, so any base color set on the Image is lost. Exit
        /// restores white.
        /// </summary>
        public virtual void OnPointerEnter(PointerEventData eventData)
        {
            Image image = gameObject.GetComponent<Image>();
            image.color = m_hoverTint;
        }

        public virtual void OnPointerExit(PointerEventData eventData)
        {
            Image image = gameObject.GetComponent<Image>();

            // Reset the color to white.
            image.color = Color.white;
        }

        /// <summary>
        /// UI sends pointer-up to the object that got the press, so the click fires on release even
        /// if the pointer has moved off.
        /// </summary>
        public virtual void OnPointerUp(PointerEventData eventData)
        {
            Image image = gameObject.GetComponent<Image>();
            StartCoroutine(OnPointerUpCoroutine(image));
            // StartCoroutine runs up to the first yield, so listeners see the hover tint already
            // applied.
            onClick.Invoke();
        }

        private IEnumerator OnPointerUpCoroutine(Image image)
        {
            // Tint back to the hover color
            image.color = m_hoverTint;

            // Wait a few frames.
            for (int i = 0; i < 5; ++i)
                yield return null;
        }

        public virtual void OnPointerDown(PointerEventData eventData)
        {
            Image image = gameObject.GetComponent<Image>();
            StartCoroutine(OnPointerDownCoroutine(image));
        }

        /// <summary>
        /// The tint applies on the same frame, and yield break ends the coroutine at once.
        /// </summary>
        private IEnumerator OnPointerDownCoroutine(Image image)
        {
            // Tint to a color that signals a pressed button
            image.color = m_pressedTint;
            yield break;
        }
    }
}
