// Stand-in for the Unity engine (not Unity itself): objects, the GameObject/Transform hierarchy,
// components found by type and the MonoBehaviour messages (Awake when added or first activated,
// then Start once and Update/FixedUpdate each frame of EngineLoop). Written from src/'s callers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private static int nextId;
        private readonly int id = ++nextId;
        internal bool destroyed;
        public string name { get; set; } = "";

        public int GetInstanceID() => id;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => o != null;
        public override bool Equals(object o) => ReferenceEquals(this, o);
        public override int GetHashCode() => id;
        public override string ToString() => name;

        public static void Destroy(Object o)
        {
            if (o is null || o.destroyed) return;
            // Outside EngineLoop.Frame, as during Program's setup, the object is destroyed at
            // once; Unity always waits until the end of the current update loop.
            if (EngineLoop.InFrame) EngineLoop.pendingDestroy.Add(o); else o.DestroyNow();
        }

        internal virtual void DestroyNow() { destroyed = true; }

        /// <summary>
        /// This does nothing, so EngineLoop.Reset destroys such objects with the rest, whereas
        /// Unity keeps them through a scene load.
        /// </summary>
        public static void DontDestroyOnLoad(Object o) { }

        /// <summary>
        /// Only a GameObject or a component can be copied here; Unity also copies other objects
        /// such as materials.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            if (original is GameObject go) return (T)(Object)GameObject.Clone(go, null);
            if (original is Component c) return (T)(Object)GameObject.Clone(c.gameObject, null).GetComponent(c.GetType());
            throw new ArgumentException("Instantiate takes a GameObject or a component");
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private bool activeSelfValue = true;
        internal bool isAsset;
        public int layer { get; set; }
        public string tag { get; set; } = "Untagged";
        public Transform transform { get; private set; }
        public GameObject gameObject => this;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }

        internal GameObject(string name, bool asset)
        {
            this.name = name;
            isAsset = asset;
            // Every object gets a RectTransform here, whereas Unity gives a RectTransform only to
            // UI objects and a plain Transform to the others.
            transform = new RectTransform();
            transform.Attach(this);
            components.Add(transform);
            if (!asset) EngineLoop.objects.Add(this);
        }

        public bool activeSelf => activeSelfValue;
        internal bool activeInHierarchy => !isAsset && activeSelfValue && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (activeSelfValue == value) return;
            bool was = activeInHierarchy;
            activeSelfValue = value;
            if (was != activeInHierarchy) transform.HierarchyActiveChanged(!was);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        internal Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.Attach(this);
            components.Add(c);
            if (c is MonoBehaviour mb && activeInHierarchy) mb.Activate();
            return c;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        internal Component GetComponent(Type type) => components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));

        internal override void DestroyNow()
        {
            if (destroyed) return;
            if (activeInHierarchy) transform.HierarchyActiveChanged(false);
            activeSelfValue = false;
            foreach (Transform child in transform.children.ToList()) child.gameObject.DestroyNow();
            foreach (var mb in components.OfType<MonoBehaviour>()) if (mb.awoken) mb.Send("OnDestroy");
            foreach (var c in components) c.destroyed = true;
            transform.SetParent(null);
            EngineLoop.objects.Remove(this);
            destroyed = true;
        }

        // Copies the object, its children and its components; references inside the copied
        // hierarchy are pointed at the copies. The copy's Awake runs if it is active.
        internal static GameObject Clone(GameObject original, Transform parent)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = CloneTree(original, map);
            foreach (var c in map.Values.OfType<Component>().Where(c => !(c is Transform))) c.Remap(map);
            copy.name = original.name + "(Clone)";
            copy.transform.SetParent(parent);
            if (copy.activeInHierarchy) copy.transform.HierarchyActiveChanged(true);
            return copy;
        }

        private static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name) { layer = src.layer, tag = src.tag, activeSelfValue = src.activeSelfValue };
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.CopyFrom(src.transform);
            foreach (var c in src.components.Where(c => !(c is Transform) && !c.destroyed))
            {
                var cc = c.CloneFor(go);
                go.components.Add(cc);
                map[c] = cc;
            }
            foreach (Transform child in src.transform.children)
                CloneTree(child.gameObject, map).transform.SetParent(go.transform, false);
            return go;
        }
    }

    public class Component : Object
    {
        private GameObject owner;
        public GameObject gameObject => owner;
        public Transform transform => owner.transform;
        public string tag { get => owner.tag; set => owner.tag = value; }
        public new string name { get => owner.name; set => owner.name = value; }

        internal void Attach(GameObject go) => owner = go;
        public T GetComponent<T>() => owner.GetComponent<T>();
        public bool CompareTag(string t) => owner.tag == t;

        internal virtual Component CloneFor(GameObject go)
        {
            // Every field is copied, serialized or not, and lists and other reference values are
            // shared with the original; Unity copies only serialized fields and gives the clone
            // its own collections.
            var c = (Component)MemberwiseClone();
            c.owner = go;
            c.ResetClone();
            return c;
        }

        internal virtual void ResetClone() { }

        internal void Remap(Dictionary<Object, Object> map)
        {
            for (Type t = GetType(); t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (typeof(Object).IsAssignableFrom(f.FieldType) && f.GetValue(this) is Object o && map.TryGetValue(o, out var n))
                        f.SetValue(this, n);
        }
    }

    public class Behaviour : Component
    {
        private bool enabledValue = true;
        public bool enabled
        {
            get => enabledValue;
            set
            {
                if (enabledValue == value) return;
                enabledValue = value;
                if (this is MonoBehaviour mb && mb.awoken && gameObject.activeInHierarchy) mb.Send(value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class Coroutine
    {
        internal readonly Stack<System.Collections.IEnumerator> stack = new Stack<System.Collections.IEnumerator>();
        internal float waitUntil;
        internal bool realtime;
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForSecondsRealtime : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSecondsRealtime(float seconds) { this.seconds = seconds; }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        internal override void ResetClone()
        {
            awoken = started = false;
            coroutines = new List<Coroutine>();
        }

        internal void Activate()
        {
            if (!awoken) { awoken = true; Send("Awake"); }
            if (enabled) Send("OnEnable");
        }

        internal object Send(string message)
        {
            if (!messages.TryGetValue((GetType(), message), out var m))
            {
                for (Type t = GetType(); m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                messages[(GetType(), message)] = m;
            }
            try
            {
                return m?.Invoke(this, null);
            }
            catch (TargetInvocationException e)
            {
                // As in Unity, an exception in a message is logged and the engine goes on.
                EngineLoop.Report(e.InnerException, GetType().Name + "." + message);
                return null;
            }
        }

        public Coroutine StartCoroutine(System.Collections.IEnumerator routine)
        {
            // The coroutine starts even on an inactive object, where Unity refuses with an error;
            // as in Unity, its first step runs at once.
            var co = new Coroutine();
            co.stack.Push(routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        public void StopAllCoroutines() => coroutines.Clear();

        // Runs the coroutine on to its next wait; false once it has ended.
        internal bool Step(Coroutine co)
        {
            while (co.stack.Count > 0)
            {
                var top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { EngineLoop.Report(e, GetType().Name + " coroutine"); co.stack.Clear(); break; }
                if (!more) { co.stack.Pop(); continue; }
                switch (top.Current)
                {
                    case WaitForSeconds w: co.waitUntil = Time.time + w.seconds; co.realtime = false; return true;
                    case WaitForSecondsRealtime w: co.waitUntil = Time.realtime + w.seconds; co.realtime = true; return true;
                    case System.Collections.IEnumerator nested: co.stack.Push(nested); continue;
                    // A yielded Coroutine, as from a nested StartCoroutine, waits only to the next
                    // frame here, where Unity waits until that coroutine ends.
                    default: co.waitUntil = 0; return true;
                }
            }
            coroutines.Remove(co);
            return false;
        }
    }

    [AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }

    /// <summary>
    /// The stand-in's frame loop, Unity's part of running a scene: each frame calls Start once on
    /// behaviours that are new and enabled, FixedUpdate in 0.02s steps of scaled time, Update, then
    /// steps the coroutines whose wait is over, and destroys what Destroy asked for.
    /// </summary>
    public static class EngineLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static bool InFrame;
        private static float fixedAccumulator;
        public const float FrameSeconds = 0.02f;

        public static int FrameCount { get; private set; }

        /// <summary>The exceptions that scripts threw from messages and coroutines, in order, with where.</summary>
        public static readonly List<(string where, Exception error)> Errors = new List<(string, Exception)>();

        internal static void Report(Exception e, string where)
        {
            Errors.Add((where, e));
            Debug.LogError(where + ": " + e.GetType().Name + ": " + e.Message);
        }

        public static void Frame()
        {
            InFrame = true;
            try
            {
                // Each frame is a fixed 0.02 s of real time scaled by timeScale, not measured time
                // as in Unity, so at scale 1 FixedUpdate runs exactly once per frame and at scale
                // 0.5 on every other frame.
                Time.deltaTime = FrameSeconds * Time.timeScale;
                Time.time += Time.deltaTime;
                Time.realtime += FrameSeconds;
                foreach (var mb in Live()) if (!mb.started && mb.enabled) { mb.started = true; RunStart(mb); }
                fixedAccumulator += Time.deltaTime;
                while (fixedAccumulator >= FrameSeconds - 1e-6f)
                {
                    fixedAccumulator -= FrameSeconds;
                    foreach (var mb in Live()) if (mb.started && mb.enabled) mb.Send("FixedUpdate");
                }
                foreach (var mb in Live()) if (mb.started && mb.enabled) mb.Send("Update");
                foreach (var mb in Live())
                    foreach (var co in mb.coroutines.ToList())
                        if ((co.realtime ? Time.realtime : Time.time) >= co.waitUntil && mb.coroutines.Contains(co)) mb.Step(co);
                foreach (var mb in Live()) if (mb.started && mb.enabled) mb.Send("LateUpdate");
                Input.EndFrame();
                FrameCount++;
            }
            finally
            {
                InFrame = false;
                foreach (var o in pendingDestroy.ToList()) o.DestroyNow();
                pendingDestroy.Clear();
            }
        }

        public static void Run(int frames)
        {
            for (int i = 0; i < frames; i++) Frame();
        }

        /// <summary>Destroys every object of the scene, as loading an empty scene would.</summary>
        public static void Reset()
        {
            foreach (var go in objects.ToList()) if (go.transform.parent is null) go.DestroyNow();
            objects.Clear();
            pendingDestroy.Clear();
            Errors.Clear();
            Time.timeScale = 1f;
            Time.time = Time.realtime = 0f;
            fixedAccumulator = 0f;
        }

        private static void RunStart(MonoBehaviour mb)
        {
            if (mb.Send("Start") is System.Collections.IEnumerator routine) mb.StartCoroutine(routine);
        }

        // The behaviours of the scene whose objects are active, in the order they were created.
        private static IEnumerable<MonoBehaviour> Live() =>
            objects.ToList().Where(go => !go.destroyed && go.activeInHierarchy)
                .SelectMany(go => go.components.OfType<MonoBehaviour>().ToList())
                .Where(mb => !mb.destroyed && mb.awoken && mb.gameObject.activeInHierarchy).ToList();
    }
}
