// Part of the Unity engine stand-in (stubs/UnityEngine): GameObject, Component, Behaviour and
// MonoBehaviour (component lookup, activation, messages, coroutines and Invoke).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        [SerializeField] internal bool m_activeSelf = true;
        internal bool m_keepOnLoad;
        internal bool m_isPrefab;
        string m_tag = "Untagged";

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            Transform t = new Transform();
            t.m_gameObject = this;
            m_components.Add(t);
            Engine.Register(this);
        }

        public Transform transform { get { return (Transform)m_components[0]; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Any string is accepted as a tag here; Unity throws when the tag is not defined in the
        /// tag manager.
        /// </summary>
        public string tag { get { return m_tag; } set { m_tag = value; } }

        public bool activeSelf { get { return m_activeSelf; } }

        // Unity 4's shortcut properties.
        public Camera camera { get { return GetComponent<Camera>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }

        public bool activeInHierarchy
        {
            get
            {
                if (!m_activeSelf || m_destroyed || m_isPrefab)
                    return false;
                Transform parent = transform.m_parent;
                return (object)parent == null || parent.gameObject.activeInHierarchy;
            }
        }

        /// <summary>Unity 3's flag: reads as activeInHierarchy, sets as SetActive.</summary>
        public bool active
        {
            get { return activeInHierarchy; }
            set { SetActive(value); }
        }

        /// <summary>Runs Awake (first time), OnEnable or OnDisable on this object and its children
        /// whose active state in the hierarchy changes.</summary>
        public void SetActive(bool value)
        {
            if (m_activeSelf == value || m_destroyed)
                return;
            bool was = activeInHierarchy;
            m_activeSelf = value;
            if (activeInHierarchy != was)
                Engine.HierarchyActiveChanged(this, !was);
        }

        public Component AddComponent(Type componentType)
        {
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                if ((object)req.m_Type0 != null && GetComponent(req.m_Type0) == null)
                    AddComponent(req.m_Type0);
            Component c = (Component)Cloner.Construct(componentType);
            c.m_gameObject = this;
            m_components.Add(c);
            if (c is MonoBehaviour mb && activeInHierarchy)
                Engine.Awaken(mb);
            return c;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_components)
                if (type.IsInstanceOfType(c) && !c.m_destroyed)
                    return c;
            return null;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        internal Component[] GetComponents(Type type)
        {
            List<Component> list = new List<Component>();
            foreach (Component c in m_components)
                if (type.IsInstanceOfType(c) && !c.m_destroyed)
                    list.Add(c);
            return list.ToArray();
        }

        public T[] GetComponents<T>() where T : Component
        {
            return Array.ConvertAll(GetComponents(typeof(T)), c => (T)c);
        }

        /// <summary>This object's first component of the type, else its children's, depth first
        /// (active objects only).</summary>
        internal Component GetComponentInChildren(Type type)
        {
            if (!activeInHierarchy)
                return null;
            Component c = GetComponent(type);
            if (c != null)
                return c;
            foreach (Transform child in transform.m_children.ToArray())
            {
                c = child.gameObject.GetComponentInChildren(type);
                if (c != null)
                    return c;
            }
            return null;
        }

        public T GetComponentInChildren<T>() where T : Component
        {
            return (T)GetComponentInChildren(typeof(T));
        }

        internal Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            List<Component> list = new List<Component>();
            CollectInChildren(type, includeInactive, list);
            return list.ToArray();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
        {
            return Array.ConvertAll(GetComponentsInChildren(typeof(T), includeInactive), c => (T)c);
        }

        public T[] GetComponentsInChildren<T>() where T : Component
        {
            return GetComponentsInChildren<T>(false);
        }

        void CollectInChildren(Type type, bool includeInactive, List<Component> list)
        {
            if (!includeInactive && !activeInHierarchy)
                return;
            list.AddRange(GetComponents(type));
            foreach (Transform child in transform.m_children.ToArray())
                child.gameObject.CollectInChildren(type, includeInactive, list);
        }
    }

    public class Component : Object
    {
        internal GameObject m_gameObject;

        public GameObject gameObject { get { return m_gameObject; } }
        public Transform transform { get { return m_gameObject?.transform; } }

        public override string name
        {
            get { return (object)m_gameObject != null ? m_gameObject.name : base.name; }
            set { if ((object)m_gameObject != null) m_gameObject.name = value; else base.name = value; }
        }

        /// <summary>Unity 3's flag on a component: its GameObject's active.</summary>
        public bool active
        {
            get { return m_gameObject.active; }
            set { m_gameObject.active = value; }
        }

        // Unity 4's shortcut properties.
        public Camera camera { get { return GetComponent<Camera>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }

        public T GetComponent<T>() where T : Component { return m_gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() where T : Component { return m_gameObject.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() where T : Component { return m_gameObject.GetComponentsInChildren<T>(); }
    }

    public class Behaviour : Component
    {
        [SerializeField] internal bool m_Enabled = true;

        /// <summary>Switching it on an active object runs OnEnable or OnDisable.</summary>
        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value)
                    return;
                m_Enabled = value;
                if (this is MonoBehaviour mb && (object)m_gameObject != null && m_gameObject.activeInHierarchy && !m_destroyed)
                {
                    if (value)
                        Engine.Awaken(mb);
                    else
                        Engine.Disable(mb);
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_awoken;
        internal bool m_onEnabled;
        internal bool m_started;

        /// <summary>Runs the routine up to its first yield now, then steps it once a frame as its
        /// yields ask.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Coroutine.Start(this, routine);
        }

        /// <summary>Starts the named method (returning IEnumerator) of this script as a coroutine.</summary>
        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo m = Engine.FindMethod(GetType(), methodName, 0);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            return Coroutine.Start(this, (IEnumerator)m.Invoke(this, null));
        }

        public void StopAllCoroutines() { Coroutine.Stop(this); }

        /// <summary>Calls the named method of this script after time seconds.</summary>
        public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time); }

        public void CancelInvoke() { Engine.CancelInvoke(this, null); }

        public void CancelInvoke(string methodName) { Engine.CancelInvoke(this, methodName); }

        public bool IsInvoking() { return Engine.IsInvoking(this, null); }

        public static void print(object message) { Debug.Log(message); }
    }
}
