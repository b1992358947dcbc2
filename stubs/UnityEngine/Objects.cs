/*
 * Stand-in for the engine's object model: Object, GameObject, Component, Behaviour, MonoBehaviour,
 * Transform and RectTransform. A destroyed object compares equal to null and is false as a bool,
 * as in the engine. Message methods, coroutines and invokes are run by Engine (Engine.cs).
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";
        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b))
            {
                return IsNull(a) && IsNull(b);
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        public override bool Equals(object other)
        {
            return other is Object ? this == (Object)other : other == null && IsNull(this);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name + " (" + GetType().Name + ")";
        }

        /// <summary>Copies a GameObject with its children and components.</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject go = original as GameObject;
            if (go == null)
            {
                throw new NotSupportedException("the stand-in instantiates GameObjects only");
            }
            return (T)(Object)Engine.Clone(go, null);
        }

        /// <summary>Destroys the object at the end of the frame; OnDestroy runs then.</summary>
        public static void Destroy(Object obj)
        {
            Engine.Destroy(obj);
        }

        /// <summary>
        /// Any object is flagged here, a child as well as a root; the engine keeps only root
        /// objects on a scene load and logs a warning for a child.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target is Component ? ((Component)target).gameObject : target as GameObject;
            if (go != null)
            {
                go.keepOnLoad = true;
            }
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in Engine.Objects)
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }
                if (go is T)
                {
                    return (T)(Object)go;
                }
                foreach (Component c in go.components)
                {
                    if (c is T && !c.destroyed)
                    {
                        return (T)(Object)c;
                    }
                }
            }
            return null;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keepOnLoad;
        bool active = true;

        /// <summary>
        /// Any string is accepted here, while the engine throws when a tag that is not defined in
        /// the project is assigned.
        /// </summary>
        public string tag = "Untagged";

        public Transform transform { get; private set; }

        public GameObject() : this("New Game Object")
        {
        }

        /// <summary>As in the engine, naming typeof(RectTransform) gives the object a RectTransform.</summary>
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            Attach(transform);
            foreach (Type t in components)
            {
                if (!typeof(Transform).IsAssignableFrom(t))
                {
                    AddComponent(t);
                }
            }
            Engine.Register(this);
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T && !c.destroyed)
                {
                    return (T)(object)c;
                }
            }
            return default(T);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// Only creates and attaches the component; unlike the engine, which runs Awake and
        /// OnEnable inside AddComponent on an active object, no message method is called from here.
        /// </summary>
        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            Attach(c);
            return c;
        }

        internal void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
        }

        /// <summary>The first active object with the tag, or null.</summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.Objects.FirstOrDefault(go => go.tag == tag && go.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        /// <summary>Starts the coroutine method of that name; it runs at once up to its first yield.</summary>
        public Coroutine StartCoroutine(string methodName, object value = null)
        {
            return Engine.StartCoroutine(this, methodName, value);
        }

        public void StopCoroutine(string methodName)
        {
            Engine.StopCoroutine(this, methodName);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.InvokeRepeating(this, methodName, time, repeatRate);
        }
    }

    public class Transform : Component
    {
        Vector3 localPos = Vector3.zero;
        Quaternion localRot = Quaternion.identity;
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return parentTransform; }
        }

        public Vector3 localPosition
        {
            get { return localPos; }
            set { localPos = value; }
        }

        public Quaternion localRotation
        {
            get { return localRot; }
            set { localRot = value; }
        }

        /// <summary>World position; a parent's position and rotation carry over, its scale does not.</summary>
        public Vector3 position
        {
            get { return parentTransform == null ? localPos : parentTransform.position + parentTransform.rotation * localPos; }
            set { localPos = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
            set { localRot = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(float x, float y, float z)
        {
            position += rotation * new Vector3(x, y, z);
        }

        /// <summary>Turns by Euler angles in degrees about the object's own axes.</summary>
        public void Rotate(Vector3 eulers)
        {
            localRot = localRot * Quaternion.Euler(eulers);
        }

        /// <summary>Keeps the world position and rotation.</summary>
        public void SetParent(Transform p)
        {
            Vector3 worldPos = position;
            Quaternion worldRot = rotation;
            SetParentKeepLocal(p);
            position = worldPos;
            rotation = worldRot;
        }

        internal void SetParentKeepLocal(Transform p)
        {
            if (parentTransform != null)
            {
                parentTransform.children.Remove(this);
            }
            parentTransform = p;
            if (p != null)
            {
                p.children.Add(this);
            }
        }

        /// <summary>Finds a child by name, or by a path such as "a/b".</summary>
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.gameObject.name == part);
                if (t == null)
                {
                    return null;
                }
            }
            return t;
        }
    }

    public class RectTransform : Transform
    {
    }
}
