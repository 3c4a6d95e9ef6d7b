// Stand-in for the Unity engine, not Unity itself: objects, components and transforms, with only
// the members that the game's scripts call. Written from Unity's manual.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Objects, components and transforms keep their state in plain fields. Each GameObject
    /// constructed joins the Host's list, which Find, Camera.main and scene loads walk.
    /// </summary>
    public class Object
    {
        public string name;
        internal bool destroyed;

        // A destroyed object compares equal to null, as in Unity.
        public static bool operator ==(Object x, Object y)
        {
            bool xNull = x is null || x.destroyed, yNull = y is null || y.destroyed;
            return xNull || yNull ? xNull && yNull : ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y) => !(x == y);
        public override bool Equals(object other) => other is Object o && this == o;
        public override int GetHashCode() => base.GetHashCode();

        internal Object Shallow() => (Object)MemberwiseClone();

        // Destruction waits for the end of the current frame.
        public static void Destroy(Object obj) => Host.Destroy(obj);
        public static void DestroyImmediate(Object obj) => Host.Remove(obj);

        // The root of the object's hierarchy survives scene loads.
        public static void DontDestroyOnLoad(Object target)
        {
            // Unity keeps only a root object, or a component on one, and warns otherwise. Here a
            // child's whole hierarchy is kept through its root.
            Transform t = target is GameObject g ? g.transform : ((Component)target).transform;
            while (t.parent != null)
                t = t.parent;
            t.gameObject.keep = true;
        }

        public static T Instantiate<T>(T original) where T : Object => (T)Host.Copy(original, null);

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            T copy = (T)Host.Copy(original, parent);
            Transform t = copy is GameObject g ? g.transform : ((Component)(Object)copy).transform;
            t.position = position;
            t.rotation = rotation;
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool active = true, keep;
        internal List<Component> components = new List<Component>();

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            Host.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public bool activeSelf => active;
        /// <summary>
        /// Only this flag changes. Unlike Unity, no OnEnable or OnDisable is sent and children keep
        /// their own flags, so Find still returns them.
        /// </summary>
        public void SetActive(bool value) => active = value;

        public static GameObject Find(string name) => Host.objects.Find(o => o.active && o.name == name);

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        // Adds what RequireComponent asks for first; Awake runs on the new component.
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(need.type) == null)
                    AddComponent(need.type);
            if (type == typeof(RectTransform))
                return ToRectTransform();
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            // Unity delays Awake on an inactive object until it is activated; here it runs at
            // once.
            Host.Awaken(component);
            return component;
        }

        // The Transform becomes a RectTransform, keeping its place in the hierarchy.
        Transform ToRectTransform()
        {
            Transform old = transform;
            var rect = new RectTransform { gameObject = this, parentT = old.parentT, children = old.children, localPosition = old.localPosition, localRotation = old.localRotation };
            components[0] = rect;
            foreach (Transform child in rect.children)
                child.parentT = rect;
            if (old.parentT != null)
                old.parentT.children[old.parentT.children.IndexOf(old)] = rect;
            old.destroyed = true;
            return rect;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(System.Collections.IEnumerator routine) => Host.StartCoroutine(this, routine);
        public void StopCoroutine(Coroutine routine) => Host.StopCoroutine(routine);
    }

    public class Transform : Component
    {
        internal Transform parentT;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        internal Quaternion localRotation = Quaternion.identity;

        public Transform parent { get => parentT; set => SetParent(value); }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform parent, bool worldPositionStays = true)
        {
            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            parentT?.children.Remove(this);
            parentT = parent;
            parent?.children.Add(this);
            if (worldPositionStays)
            {
                position = worldPosition;
                rotation = worldRotation;
            }
        }

        public Vector3 position
        {
            get => parentT == null ? localPosition : parentT.position + parentT.rotation * localPosition;
            set => localPosition = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * (value - parentT.position);
        }

        public Quaternion rotation
        {
            get => parentT == null ? localRotation : parentT.rotation * localRotation;
            set => localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value;
        }
    }

    public class RectTransform : Transform
    {
    }
}
