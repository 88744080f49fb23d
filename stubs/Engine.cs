// Stand-in for the Unity engine's player loop: scene loading, Awake/Start/Update, coroutines,
// deferred Destroy and Instantiate. The host drives it; Unity itself does not run here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly Queue<Action> nextFrames = new Queue<Action>();
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        static int pendingScene = -1;
        static bool loaded;
        internal static int frameCount;

        /// <summary>Seconds of the virtual clock that each frame takes.</summary>
        public const float FrameTime = 0.05f;

        /// <summary>Exceptions thrown by the game's scripts, which Unity would log and survive.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        public static void RegisterScene(int buildIndex, Action build) { scenes[buildIndex] = build; }

        /// <summary>The scene loads at the start of the next frame, as in Unity.</summary>
        internal static void RequestScene(int buildIndex) { pendingScene = buildIndex; }

        /// <summary>The scene's root objects in creation order.</summary>
        public static IEnumerable<GameObject> Roots
        {
            get { return objects.Where(o => !o.destroyed && o.transform.parent == null).ToList(); }
        }

        public static void Frame()
        {
            if (pendingScene >= 0) LoadPending();
            int count = behaviours.Count;
            for (int i = 0; i < count; i++)
            {
                MonoBehaviour b = behaviours[i];
                if (b.awoken && !b.started && Runs(b))
                {
                    b.started = true;
                    Call(b, "Start");
                }
            }
            count = behaviours.Count;
            for (int i = 0; i < count; i++)
            {
                if (behaviours[i].started && Runs(behaviours[i])) Call(behaviours[i], "Update");
            }
            foreach (Coroutine c in coroutines.ToList())
            {
                if (!Runs(c.owner)) c.done = true;
                else if (c.Ready) Safely(c.Step);
            }
            coroutines.RemoveAll(c => c.done);
            if (nextFrames.Count > 0) Safely(nextFrames.Dequeue());
            foreach (Object o in destroyQueue.ToList()) DestroyNow(o);
            destroyQueue.Clear();
            frameCount++;
            // The clock moves a fixed 0.05 seconds per frame, unlike Unity, where Time.time
            // follows real elapsed time.
            Time.time += FrameTime;
        }

        public static void Run(float seconds)
        {
            for (float t = 0; t < seconds; t += FrameTime) Frame();
        }

        public static void Safely(Action action)
        {
            try { action(); }
            catch (Exception e)
            {
                Exception cause = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                Errors.Add(cause);
                Console.WriteLine("Exception: " + cause);
            }
        }

        /// <summary>
        /// Only destruction and the object's active state are checked, not a component's enabled
        /// flag, which in Unity also stops Start and Update.
        /// </summary>
        static bool Runs(MonoBehaviour b) { return !b.destroyed && b.gameObject.activeInHierarchy; }

        static void LoadPending()
        {
            int index = pendingScene;
            pendingScene = -1;
            foreach (GameObject root in Roots) DestroyNow(root);
            objects.Clear();
            behaviours.Clear();
            coroutines.Clear();
            destroyQueue.Clear();
            Object.ForgetAll();
            loaded = false;
            scenes[index]();
            loaded = true;
            WakeAll();
        }

        /// <summary>Awake, in creation order, for every component of an active object not yet awake.</summary>
        internal static void WakeAll()
        {
            if (!loaded) return;
            // Creation order is fixed here, whereas Unity promises no Awake order between objects.
            for (int i = 0; i < behaviours.Count; i++)
            {
                MonoBehaviour b = behaviours[i];
                if (!b.awoken && Runs(b))
                {
                    b.awoken = true;
                    Call(b, "Awake");
                }
            }
        }

        internal static MethodInfo FindMethod(Type type, string name, params Type[] parameters)
        {
            MethodInfo found;
            if (methods.TryGetValue((type, name, parameters.Length), out found)) return found;
            for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethod(name, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, parameters, null);
            }
            return methods[(type, name, parameters.Length)] = found;
        }

        static void Call(MonoBehaviour b, string name)
        {
            MethodInfo method = FindMethod(b.GetType(), name);
            if (method != null) Safely(() => method.Invoke(b, null));
        }

        static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject go)
            {
                go.transform.SetParent(null);
                DestroyTree(go);
            }
            else if (o is Component c)
            {
                c.gameObject.components.Remove(c);
                c.MarkDestroyed();
            }
            else o.MarkDestroyed();
        }

        static void DestroyTree(GameObject go)
        {
            go.MarkDestroyed();
            foreach (Component c in go.components) c.MarkDestroyed();
            foreach (Transform child in go.transform.children) DestroyTree(child.gameObject);
            objects.Remove(go);
            behaviours.RemoveAll(b => ReferenceEquals(b.gameObject, go));
        }

        /// <summary>
        /// Copies a hierarchy. References into the original hierarchy, and button listeners bound to
        /// its components, point at the copies; other references are shared.
        /// </summary>
        internal static T Clone<T>(T original, Transform parent) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(source, map);
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
            }
            copy.transform.SetParent(parent);
            WakeAll();
            return (T)map[original];
        }

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name);
            copy.SetActive(source.activeSelf);
            map[source] = copy;
            map[source.transform] = copy.transform;
            // Of the transform, only local position and size delta are copied; Unity's Instantiate
            // also copies rotation, scale and the rest.
            copy.transform.localPosition = source.transform.localPosition;
            ((RectTransform)copy.transform).sizeDelta = ((RectTransform)source.transform).sizeDelta;
            foreach (Component c in source.components.Where(c => !(c is Transform)))
            {
                var component = (Component)Activator.CreateInstance(c.GetType());
                copy.Attach(component);
                map[c] = component;
            }
            foreach (Transform child in source.transform.children)
            {
                CopyTree(child.gameObject, map).transform.SetParent(copy.transform);
            }
            return copy;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                // Every declared field, including private and non-serialized ones, is copied;
                // Unity's Instantiate copies only serialized fields and leaves the others at their
                // defaults.
                foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            }
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            Object mapped;
            if (value is Object o) return map.TryGetValue(o, out mapped) ? mapped : o;
            if (value is Array array)
            {
                var copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            if (value is UnityEventBase e)
            {
                // Listeners added at run time are copied and rebound to the copies, whereas
                // Unity's Instantiate keeps only persistent listeners, so a handler added with
                // AddListener would not carry over there.
                var copy = (UnityEventBase)Activator.CreateInstance(e.GetType());
                foreach (Delegate call in e.calls)
                {
                    copy.calls.Add(call.Target is Object target && map.TryGetValue(target, out mapped)
                        ? Delegate.CreateDelegate(call.GetType(), mapped, call.Method)
                        : call);
                }
                return copy;
            }
            return value;
        }
    }
}
