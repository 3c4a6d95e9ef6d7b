// Stand-in for the Unity engine, not Unity itself: the player loop (frames and time, Start,
// coroutines, deferred destruction), copies of objects and scene loads, as Unity's manual
// describes them. Host.RunFrames is the one member that only the stand-in has.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// Each frame loads any pending scene and advances scaled and real time. It then runs Start
    /// once on each enabled behaviour of an active object, resumes coroutines whose wait is over
    /// and then those waiting for the frame's end, and finally removes the objects marked for
    /// destruction. Only Awake, Start and OnDestroy are ever sent: unlike Unity, Update,
    /// LateUpdate, OnEnable and OnDisable never run.
    /// </summary>
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> routines = new List<Coroutine>();
        static readonly List<MonoBehaviour> unstarted = new List<MonoBehaviour>();
        static readonly List<Object> doomed = new List<Object>();
        internal static double time, realtime;
        internal static bool quitting;

        /// <summary>
        /// Runs up to <paramref name="frames"/> frames of <paramref name="seconds"/> real time each and
        /// returns how many ran: Application.Quit stops the host after the frame that called it.
        /// </summary>
        public static int RunFrames(int frames, float seconds)
        {
            for (int frame = 0; frame < frames; frame++)
            {
                if (quitting)
                {
                    quitting = false;
                    return frame;
                }
                SceneManager.LoadPending();
                Time.deltaTime = seconds * Time.timeScale;
                time += Time.deltaTime;
                realtime += seconds;
                foreach (MonoBehaviour behaviour in unstarted.ToArray())
                    if (behaviour.destroyed)
                        unstarted.Remove(behaviour);
                    else if (behaviour.enabled && behaviour.gameObject.active)
                    {
                        unstarted.Remove(behaviour);
                        Send(behaviour, "Start");
                    }
                Resume(false);
                Resume(true);
                while (doomed.Count > 0)
                {
                    Object obj = doomed[0];
                    doomed.RemoveAt(0);
                    Remove(obj);
                }
            }
            return frames;
        }

        // Unity's messages are found by name, whatever their access.
        internal static void Send(MonoBehaviour behaviour, string message)
        {
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type type = behaviour.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(message, all, Type.EmptyTypes);
                if (method != null)
                {
                    method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
                    return;
                }
            }
        }

        internal static void Awaken(Component component)
        {
            if (component is MonoBehaviour behaviour)
            {
                unstarted.Add(behaviour);
                Send(behaviour, "Awake");
            }
        }

        /// <summary>
        /// Unity refuses to start a coroutine on an inactive object and logs an error; here it
        /// starts regardless.
        /// </summary>
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = owner, routine = routine };
            routines.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        internal static void StopCoroutine(Coroutine coroutine)
        {
            coroutine.done = true;
            routines.Remove(coroutine);
        }

        // Runs a coroutine to its next yield and notes what it waits for.
        static void Step(Coroutine coroutine)
        {
            while (true)
            {
                if (!coroutine.routine.MoveNext())
                {
                    coroutine.done = true;
                    routines.Remove(coroutine);
                    if (coroutine.waiter != null && !coroutine.waiter.owner.destroyed)
                        Step(coroutine.waiter);
                    return;
                }
                object wait = coroutine.routine.Current;
                if (wait is Coroutine inner)
                {
                    if (inner.done)
                        continue;
                    inner.waiter = coroutine;
                }
                coroutine.wait = wait;
                if (wait is WaitForSeconds scaled)
                    coroutine.until = time + scaled.seconds;
                else if (wait is WaitForSecondsRealtime real)
                    coroutine.until = realtime + real.seconds;
                return;
            }
        }

        // Resumes, once a frame, the coroutines whose wait is over; those waiting for the end of the
        // frame resume after all others. A coroutine ends with its object.
        static void Resume(bool endOfFrame)
        {
            // Unity also stops a GameObject's coroutines when it is deactivated. Here only
            // destruction ends them, so an inactive object's coroutines keep resuming.
            foreach (Coroutine coroutine in routines.ToArray())
            {
                if (coroutine.owner.destroyed)
                    routines.Remove(coroutine);
                else if (!coroutine.done && coroutine.wait is WaitForEndOfFrame == endOfFrame)
                {
                    bool ready = coroutine.wait switch
                    {
                        Coroutine _ => false,
                        WaitForSeconds _ => time >= coroutine.until,
                        WaitForSecondsRealtime _ => realtime >= coroutine.until,
                        _ => true,
                    };
                    if (ready)
                        Step(coroutine);
                }
            }
        }

        internal static void Destroy(Object obj)
        {
            if (!doomed.Contains(obj))
                doomed.Add(obj);
        }

        // A GameObject goes with its children and components; OnDestroy runs first.
        internal static void Remove(Object obj)
        {
            if (obj is null || obj.destroyed)
                return;
            if (obj is GameObject gameObject)
            {
                gameObject.transform.SetParent(null, false);
                foreach (Transform child in gameObject.transform.children.ToArray())
                    Remove(child.gameObject);
                foreach (Component component in gameObject.components)
                    Ending(component);
                objects.Remove(gameObject);
            }
            else if (obj is Component component)
            {
                Ending(component);
                component.gameObject.components.Remove(component);
            }
            obj.destroyed = true;
        }

        static void Ending(Component component)
        {
            if (component is MonoBehaviour behaviour)
                Send(behaviour, "OnDestroy");
            component.destroyed = true;
        }

        /// <summary>
        /// Copies the original's GameObject with its children and components and their field values.
        /// References into the copied hierarchy are pointed at the copies; then Awake runs on them.
        /// </summary>
        internal static Object Copy(Object original, Transform parent)
        {
            // Unity copies only serialized fields and adds (Clone) to the root's name. Here every
            // instance field is copied, private or not, and names stay unchanged.
            var copies = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            Clone(source, copies);
            foreach (Object copy in copies.Values)
                for (Type type = copy.GetType(); type != null; type = type.BaseType)
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        field.SetValue(copy, Remap(field.GetValue(copy), copies));
            var root = (GameObject)copies[source];
            root.keep = false;
            root.transform.parentT = null;
            root.transform.SetParent(parent, false);
            foreach (Object copy in copies.Values)
                if (copy is GameObject gameObject)
                    objects.Add(gameObject);
            // Unity holds back Awake on copies under an inactive object; here each copied
            // behaviour is awakened.
            foreach (Object copy in copies.Values)
                if (copy is Component component)
                    Awaken(component);
            return copies[original];
        }

        static void Clone(GameObject gameObject, Dictionary<Object, Object> copies)
        {
            copies[gameObject] = gameObject.Shallow();
            foreach (Component component in gameObject.components)
                copies[component] = component.Shallow();
            foreach (Transform child in gameObject.transform.children)
                Clone(child.gameObject, copies);
        }

        static object Remap(object value, Dictionary<Object, Object> copies)
        {
            if (value is Object obj)
                return copies.TryGetValue(obj, out Object copy) ? copy : obj;
            if (value is Array array)
            {
                var copied = (Array)array.Clone();
                for (int i = 0; i < copied.Length; i++)
                    copied.SetValue(Remap(copied.GetValue(i), copies), i);
                return copied;
            }
            if (value is IList list && value.GetType().IsGenericType)
            {
                var copied = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list)
                    copied.Add(Remap(item, copies));
                return copied;
            }
            return value;
        }
    }

    public static class Time
    {
        // The frame's length times timeScale, so 0 while paused.
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal object wait;
        internal double until;
        internal bool done;
        internal Coroutine waiter;
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForSecondsRealtime
    {
        internal readonly float seconds;
        public WaitForSecondsRealtime(float time) { seconds = time; }
    }

    public static class Application
    {
        public static void Quit() => Host.quitting = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(string name, int buildIndex)
        {
            this.name = name;
            this.buildIndex = buildIndex;
        }

        public string name { get; }
        public int buildIndex { get; }
    }

    // Scenes are not written: a loaded scene is empty. A scene asked for by name has no build index
    // (-1), one asked for by index no name.
    public static class SceneManager
    {
        /// <summary>
        /// In Unity the starting scene carries its own name; here the name is empty.
        /// </summary>
        static Scene active = new Scene("", 0);
        static Scene? next;

        public static event Events.UnityAction<Scene> sceneUnloaded;

        public static Scene GetActiveScene() => active;

        // The load happens at the start of the next frame.
        public static void LoadScene(string sceneName) => next = new Scene(sceneName, -1);
        public static void LoadScene(int sceneBuildIndex) => next = new Scene("", sceneBuildIndex);

        internal static void LoadPending()
        {
            if (next == null)
                return;
            Scene old = active;
            foreach (GameObject gameObject in Host.objects.ToArray())
            {
                Transform root = gameObject.transform;
                while (root.parent != null)
                    root = root.parent;
                if (!root.gameObject.keep)
                    Host.Remove(gameObject);
            }
            sceneUnloaded?.Invoke(old);
            active = next.Value;
            next = null;
        }
    }
}
