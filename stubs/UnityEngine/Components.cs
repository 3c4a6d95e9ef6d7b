// Stand-in for the Unity engine, not Unity itself: the built-in components, UI, events and input
// types that the game's scripts use, with only the members that they call. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    /// <summary>
    /// Components only hold values that scripts set and read. Camera.main takes the first active
    /// object tagged MainCamera without checking the camera's enabled flag, whereas Unity returns
    /// only an enabled camera.
    /// </summary>
    public class Camera : Behaviour
    {
        public float nearClipPlane = 0.3f;

        // The first active camera whose object is tagged MainCamera.
        public static Camera main
        {
            get
            {
                foreach (GameObject gameObject in Host.objects)
                    if (gameObject.active && gameObject.tag == "MainCamera" && gameObject.GetComponent<Camera>() is Camera camera)
                        return camera;
                return null;
            }
        }
    }

    public class Sprite : Object { }
    public class Material : Object { }

    public class SpriteRenderer : Behaviour
    {
        public Color color = Color.white;
        public Sprite sprite;
    }

    public class BoxCollider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;
    }

    public enum RenderMode { ScreenSpaceOverlay }

    [RequireComponent(typeof(RectTransform))]
    public class Canvas : Behaviour
    {
        public RenderMode renderMode;
        public int sortingOrder;
    }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// Unity's Image also adds a CanvasRenderer; this stub adds only the RectTransform.
    /// </summary>
    [RequireComponent(typeof(RectTransform))]
    public class Image : UIBehaviour
    {
        public Color color = Color.white;
        public Sprite sprite;
    }

    public class Text : UIBehaviour { }
}

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
        protected virtual void Start() { }
    }

    // Unity's event system calls these handlers on the object under the pointer.
    public class PointerEventData { }
    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerEnterHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler { void OnPointerExit(PointerEventData eventData); }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        UnityAction calls;
        public void AddListener(UnityAction call) => calls += call;
        public void Invoke() => calls?.Invoke();
    }
}

namespace UnityEngine.InputSystem
{
    public class PlayerInput : MonoBehaviour { }
}
