/*
 * Stand-in for the engine's player loop. The host (the example, the tests) builds a scene in code
 * and calls Engine.Step once a frame. One frame: Awake and Start for new components, FixedUpdate,
 * trigger entries, Update, due coroutines and invokes, LateUpdate, then pending destroys and a
 * pending scene load. Message methods are found by name, public or private. An exception in one
 * script is logged and the frame goes on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal string name;
        internal IEnumerator routine;
        internal float dueTime;
        internal bool stopped;
    }

    public static class Engine
    {
        class Repeating
        {
            public MonoBehaviour owner;
            public string name;
            public float next;
            public float rate;
        }

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Coroutine> running = new List<Coroutine>();
        static readonly List<Repeating> invokes = new List<Repeating>();
        static readonly List<Object> pendingDestroy = new List<Object>();
        static readonly HashSet<long> touching = new HashSet<long>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static string pendingScene;

        /// <summary>Exceptions thrown by scripts, in order; each is also logged.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        /// <summary>Set by Application.Quit; the host ends its loop.</summary>
        public static bool QuitRequested { get; internal set; }

        internal static string ActiveScene = "";

        internal static IEnumerable<GameObject> Objects
        {
            get { return objects.Where(o => !o.destroyed).ToList(); }
        }

        internal static void Register(GameObject go)
        {
            objects.Add(go);
        }

        /// <summary>Destroys every object (their OnDestroy runs) and starts an empty scene.</summary>
        public static void Reset(string sceneName = "")
        {
            foreach (GameObject go in objects.ToList())
            {
                DestroyNow(go);
            }
            objects.Clear();
            coroutines.Clear();
            invokes.Clear();
            pendingDestroy.Clear();
            touching.Clear();
            Errors.Clear();
            pendingScene = null;
            ActiveScene = sceneName;
            QuitRequested = false;
            Time.Reset();
            Input.SetTouches();
            Input.ClearAxes();
            AudioListener.volume = 1;
        }

        /// <summary>Runs one frame of dt seconds (scaled by Time.timeScale).</summary>
        public static void Step(float dt)
        {
            Time.Advance(dt);
            foreach (MonoBehaviour b in Behaviours())
            {
                if (!b.awoken && b.gameObject.activeInHierarchy)
                {
                    b.awoken = true;
                    // Awake waits for the next Step and OnEnable is never sent, whereas Unity
                    // calls both as soon as an active object gets the component or is
                    // instantiated.
                    Send(b, "Awake");
                }
            }
            foreach (MonoBehaviour b in Behaviours())
            {
                if (b.awoken && !b.started && Live(b))
                {
                    b.started = true;
                    Send(b, "Start");
                }
            }
            if (Time.timeScale > 0)
            {
                // FixedUpdate runs exactly once per Step whatever dt is; Unity runs it zero or
                // more times a frame, at its own fixed timestep.
                Broadcast("FixedUpdate");
            }
            // Any two overlapping boxes on different objects count as an entry, with no isTrigger
            // flag or Rigidbody needed, and no exit, stay or collision messages follow; Unity
            // sends OnTriggerEnter only where a trigger collider and a rigidbody take part.
            Triggers();
            Broadcast("Update");
            RunCoroutines();
            RunInvokes();
            Broadcast("LateUpdate");
            EndOfFrame();
        }

        /// <summary>Runs frames of dt seconds until the given game time has passed or Application.Quit is called.</summary>
        public static void Run(float seconds, float dt = 0.02f)
        {
            for (int i = 0; i < Math.Round(seconds / dt, MidpointRounding.AwayFromZero) && !QuitRequested; i++)
            {
                Step(dt);
            }
        }

        /// <summary>Sends OnApplicationPause to every live script, as when the app goes to the background.</summary>
        public static void SendApplicationPause(bool paused)
        {
            foreach (MonoBehaviour b in Behaviours().Where(b => b.awoken && b.gameObject.activeInHierarchy))
            {
                Send(b, "OnApplicationPause", paused);
            }
        }

        internal static void LoadScene(string name)
        {
            pendingScene = name;
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.Where(o => !o.destroyed).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => !b.destroyed).ToList();
        }

        static bool Live(MonoBehaviour b)
        {
            return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
        }

        static void Broadcast(string message)
        {
            foreach (MonoBehaviour b in Behaviours())
            {
                if (b.started && Live(b))
                {
                    Send(b, message);
                }
            }
        }

        static MethodInfo Find(Type type, string name)
        {
            string key = type.FullName + ":" + name;
            MethodInfo m;
            if (!methods.TryGetValue(key, out m))
            {
                for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
                }
                methods[key] = m;
            }
            return m;
        }

        static object Send(MonoBehaviour b, string message, object arg = null)
        {
            MethodInfo m = Find(b.GetType(), message);
            return m == null ? null : Call(b, m, arg);
        }

        // Passes arg when the method takes a parameter.
        static object Call(MonoBehaviour b, MethodInfo m, object arg)
        {
            try
            {
                return m.Invoke(b, m.GetParameters().Length == 1 ? new[] { arg } : null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                Errors.Add(e.InnerException);
                return null;
            }
        }

        /// <summary>The enabled colliders of active objects.</summary>
        internal static List<Collider> Colliders()
        {
            return objects.Where(o => !o.destroyed && o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<Collider>()).Where(c => !c.destroyed && c.enabled).ToList();
        }

        // Trigger entries: collider boxes that overlap now and did not in the last frame.
        static void Triggers()
        {
            List<Collider> colliders = Colliders();
            HashSet<long> now = new HashSet<long>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if (a.gameObject == b.gameObject || !a.Overlaps(b))
                    {
                        continue;
                    }
                    long key = a.id < b.id ? ((long)a.id << 32) | (uint)b.id : ((long)b.id << 32) | (uint)a.id;
                    now.Add(key);
                    if (!touching.Contains(key))
                    {
                        Enter(a, b);
                        Enter(b, a);
                    }
                }
            }
            touching.Clear();
            touching.UnionWith(now);
        }

        static void Enter(Collider self, Collider other)
        {
            foreach (MonoBehaviour b in self.gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                if (b.awoken && !b.destroyed)
                {
                    Send(b, "OnTriggerEnter", other);
                }
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, string name, object value)
        {
            MethodInfo m = Find(owner.GetType(), name);
            IEnumerator routine = (IEnumerator)Call(owner, m, value);
            Coroutine c = new Coroutine { owner = owner, name = name, routine = routine };
            // A routine that yields null is queued with a due time of now, so one started before
            // RunCoroutines in a frame steps again in that same frame; Unity resumes it a frame
            // later.
            Advance(c);
            return c;
        }

        internal static void StopCoroutine(MonoBehaviour owner, string name)
        {
            foreach (Coroutine c in coroutines.Concat(running).Where(c => c.owner == owner && c.name == name))
            {
                c.stopped = true;
            }
        }

        static void Advance(Coroutine c)
        {
            running.Add(c);
            bool more;
            try
            {
                more = c.routine != null && c.routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                Errors.Add(e);
                more = false;
            }
            running.Remove(c);
            if (more && !c.stopped)
            {
                // Any yielded value other than WaitForSeconds waits one frame, a nested Coroutine
                // included; Unity waits for a yielded nested coroutine to finish.
                WaitForSeconds wait = c.routine.Current as WaitForSeconds;
                c.dueTime = Time.time + (wait == null ? 0 : wait.seconds);
                coroutines.Add(c);
            }
        }

        static void RunCoroutines()
        {
            foreach (Coroutine c in coroutines.ToList())
            {
                if (c.stopped || c.owner.destroyed || !c.owner.gameObject.activeInHierarchy)
                {
                    coroutines.Remove(c);
                }
                else if (c.dueTime <= Time.time)
                {
                    coroutines.Remove(c);
                    Advance(c);
                }
            }
        }

        internal static void InvokeRepeating(MonoBehaviour owner, string name, float time, float rate)
        {
            invokes.Add(new Repeating { owner = owner, name = name, next = Time.time + time, rate = rate });
        }

        static void RunInvokes()
        {
            foreach (Repeating r in invokes.ToList())
            {
                if (r.owner.destroyed)
                {
                    invokes.Remove(r);
                }
                else if (r.next <= Time.time) // as in the engine, an inactive object's invokes keep their schedule
                {
                    r.next += r.rate;
                    Send(r.owner, r.name);
                }
            }
        }

        internal static void Destroy(Object obj)
        {
            if (obj && !pendingDestroy.Contains(obj))
            {
                pendingDestroy.Add(obj);
            }
        }

        static void EndOfFrame()
        {
            List<Object> doomed = pendingDestroy.ToList();
            pendingDestroy.Clear();
            foreach (Object o in doomed)
            {
                DestroyNow(o);
            }
            if (pendingScene != null)
            {
                foreach (GameObject go in objects.Where(o => !o.destroyed && Root(o).keepOnLoad == false).ToList())
                {
                    DestroyNow(go);
                }
                ActiveScene = pendingScene;
                pendingScene = null;
            }
            objects.RemoveAll(o => o.destroyed);
        }

        static GameObject Root(GameObject go)
        {
            Transform t = go.transform;
            while (t.parent != null)
            {
                t = t.parent;
            }
            return t.gameObject;
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed)
            {
                return;
            }
            GameObject go = obj as GameObject;
            if (go == null)
            {
                Component c = (Component)obj;
                if (c is MonoBehaviour && ((MonoBehaviour)c).awoken)
                {
                    Send((MonoBehaviour)c, "OnDestroy");
                }
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                return;
            }
            foreach (Transform child in go.transform.children.ToList())
            {
                DestroyNow(child.gameObject);
            }
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
            {
                if (b.awoken && !b.destroyed)
                {
                    Send(b, "OnDestroy");
                }
            }
            foreach (Component c in go.components)
            {
                c.destroyed = true;
            }
            go.destroyed = true;
            go.transform.SetParentKeepLocal(null);
        }

        internal static GameObject Clone(GameObject original, Transform parent)
        {
            // Only a copy made without a parent gets the "(Clone)" suffix; Unity's Instantiate
            // adds it to the top copy whether or not a parent is given.
            GameObject copy = new GameObject(parent == null ? original.name + "(Clone)" : original.name,
                original.transform is RectTransform ? new[] { typeof(RectTransform) } : Type.EmptyTypes);
            copy.tag = original.tag;
            copy.SetActive(original.activeSelf);
            copy.transform.SetParentKeepLocal(parent);
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localRotation = original.transform.localRotation;
            copy.transform.localScale = original.transform.localScale;
            foreach (Component c in original.components.Where(c => !(c is Transform) && !c.destroyed))
            {
                Component made = (Component)Activator.CreateInstance(c.GetType());
                // As in the engine, only serialized fields (public or [SerializeField]) are copied.
                for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (f.IsPublic || f.IsDefined(typeof(SerializeField), false))
                        {
                            // Field values are copied as they stand: arrays and lists are shared
                            // with the original, and references to the original's own objects and
                            // components still point there, whereas Unity copies serialized data
                            // and remaps such references to the clone's copies.
                            f.SetValue(made, f.GetValue(c));
                        }
                    }
                }
                copy.Attach(made);
            }
            foreach (Transform child in original.transform.children)
            {
                Clone(child.gameObject, copy.transform);
            }
            return copy;
        }
    }
}
