// Stand-in for the Unity engine (UnityEngine), not the engine itself: objects, transforms and components,
// the messages Unity sends by reflection, coroutines, and (class Engine) the frame loop and the click
// that the start and the tests use to do the engine's part. Only the members the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }

        // As in Unity, a destroyed object equals null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return ReferenceEquals(this, other); }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static void Destroy(Object obj)
        {
            // Destruction happens at once in this stub, whereas Unity delays Object.Destroy until
            // the end of the current frame.
            if (obj is GameObject go) go.DestroyTree();
            else if (obj is Component c && c != null) { c.gameObject.components.Remove(c); c.Kill(); }
        }
        // Copies the tree and its components under parent (a root when parent is null).
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            // Only GameObject originals work here. A component original makes the cast give null
            // and the copy throws, whereas Unity also clones components.
            GameObject copy = (original as GameObject).Copy();
            copy.name += "(Clone)";
            copy.transform.SetParent(parent);
            return (T)(Object)copy;
        }
        public static void DontDestroyOnLoad(Object target)
        {
            ((target as GameObject) ?? ((Component)target).gameObject).kept = true;
        }
    }

    public sealed class GameObject : Object
    {
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, kept;

        public GameObject(string name) : this(name, true) { }
        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = new Transform(this);
            components.Add(transform);
            if (inScene) Engine.roots.Add(this);
        }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return !destroyed && active && (transform.parent == null ? Engine.roots.Contains(this) : transform.parent.gameObject.activeInHierarchy); }
        }
        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            Engine.Changed(this, was);
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            foreach (FieldInfo f in type.GetFields())
                if (f.FieldType == typeof(string) && f.GetValue(c) == null) f.SetValue(c, "");   // as Unity's serializer does
            components.Add(c);
            if (activeInHierarchy) Engine.Wake(c);
            return c;
        }
        public T GetComponent<T>() { return (T)(object)components.FirstOrDefault(c => c is T); }
        /// <summary>
        /// When no component has the method, nothing happens here. Unity's default SendMessage logs
        /// a "has no receiver" error instead.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in components.ToList()) Engine.Send(c, methodName, value);
        }
        // "A/B": the active object at that path from a root of the loaded scene.
        public static GameObject Find(string name)
        {
            string[] parts = name.Split(new[] { '/' }, 2);
            foreach (GameObject root in Engine.roots.ToList())
            {
                if (root.name != parts[0]) continue;
                Transform t = parts.Length > 1 ? root.transform.Find(parts[1]) : root.transform;
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }
        internal GameObject Copy()
        {
            GameObject copy = new GameObject(name, false) { active = active };
            copy.transform.localScale = transform.localScale;
            foreach (Component c in components.Skip(1)) copy.components.Add(c.Copy(copy));
            foreach (Transform child in transform.children) child.gameObject.Copy().transform.SetParent(copy.transform);
            return copy;
        }
        internal void DestroyTree()
        {
            if (destroyed) return;
            foreach (Transform child in transform.children.ToList()) child.gameObject.DestroyTree();
            foreach (Component c in components.ToList()) c.Kill();
            destroyed = true;
            if (transform.parent != null) transform.parent.children.Remove(transform);
            Engine.roots.Remove(this);
        }
    }

    public class Component : Object
    {
        internal bool awoken, started;
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        internal virtual Component Copy(GameObject owner)
        {
            Component c = (Component)MemberwiseClone();
            c.gameObject = owner;
            return c;
        }
        internal void Kill()
        {
            if (destroyed) return;
            if (awoken) Engine.Send(this, "OnDestroy");
            destroyed = true;
        }
    }

    public class MonoBehaviour : Component
    {
        // Runs to the first yield now; resumes next frame (null, WWW) or after WaitForSeconds of engine time.
        public void StartCoroutine(IEnumerator routine) { Engine.Step(this, routine); }
        public static void print(object message) { Debug.Log(message); }
    }

    public sealed class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localScale = new Vector3(1, 1, 1);
        internal Transform(GameObject owner) { gameObject = owner; }
        public Transform parent { get; private set; }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        public void SetParent(Transform newParent)
        {
            bool was = gameObject.activeInHierarchy;
            if (parent != null) parent.children.Remove(this);
            Engine.roots.Remove(gameObject);
            parent = newParent;
            if (newParent == null) Engine.roots.Add(gameObject);
            else newParent.children.Add(this);
            Engine.Changed(gameObject, was);
        }
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }
        public Transform FindChild(string n) { return Find(n); }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Debug
    {
        /// <summary>
        /// This stub writes to standard output, whereas Unity writes to its own log.
        /// </summary>
        public static void Log(object message) { Console.WriteLine(message); }
    }

    // The engine's part, for the start (example/) and the tests only.
    public static class Engine
    {
        public static readonly List<GameObject> roots = new List<GameObject>();
        public static bool quit;   // set by Application.Quit: Run runs no more frames
        static readonly List<(MonoBehaviour owner, IEnumerator routine, float until)> routines = new List<(MonoBehaviour, IEnumerator, float)>();

        // Runs frames over that span of engine time at a fixed step.
        public static void Run(float seconds, float step = 0.02f)
        {
            for (float t = step / 2; t < seconds && !quit; t += step) Frame(step);
        }
        // Calls OnPointerClick of the object's IPointerClickHandler components, if it is active in the hierarchy.
        public static void Click(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (Component c in go.components.ToList())
                if (c is IPointerClickHandler handler && c != null) handler.OnPointerClick(new PointerEventData());
        }
        static void Frame(float step)
        {
            Time.deltaTime = step;
            Time.time += step;
            List<Component> live = new List<Component>();
            foreach (GameObject root in roots.ToList()) Collect(root, live);
            foreach (Component c in live)
                if (!c.started && c != null && c.gameObject.activeInHierarchy) { c.started = true; Send(c, "Start"); }
            foreach (Component c in live)
                if (c.started && c != null && c.gameObject.activeInHierarchy) Send(c, "Update");
            foreach (var r in routines.ToList())
            {
                if (r.owner == null || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
                else if (Time.time >= r.until) { routines.Remove(r); Step(r.owner, r.routine); }
            }
        }
        static void Collect(GameObject go, List<Component> live)
        {
            if (!go.activeInHierarchy) return;
            live.AddRange(go.components.OfType<MonoBehaviour>());
            foreach (Transform child in go.transform.children.ToList()) Collect(child.gameObject, live);
        }
        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            if (!routine.MoveNext()) return;
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            routines.Add((owner, routine, wait == null ? 0 : Time.time + wait.seconds));
        }
        internal static void Changed(GameObject go, bool was)
        {
            if (!was && go.activeInHierarchy) Wake(go);
        }
        static void Wake(GameObject go)
        {
            foreach (Component c in go.components.ToList()) Wake(c);
            foreach (Transform child in go.transform.children.ToList())
                if (child.gameObject.activeSelf) Wake(child.gameObject);
        }
        internal static void Wake(Component c)
        {
            if (c == null) return;
            if (!c.awoken) { c.awoken = true; Send(c, "Awake"); }
            Send(c, "OnEnable");
        }
        internal static void Send(Component c, string method, params object[] args)
        {
            MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (m == null) return;
            try { m.Invoke(c, m.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }
    }
}
