// Part of the Unity engine stand-in (stubs/UnityEngine): UnityEngine.Object (names, Unity's
// null-after-Destroy equality, Instantiate, Destroy, Find), ScriptableObject and the script attributes.
using System;
using System.Collections.Generic;
using System.Threading;

namespace UnityEngine
{
    public class Object
    {
        static int s_lastId;
        // Every object made, weakly held, for Resources.FindObjectsOfTypeAll.
        static readonly List<WeakReference<Object>> s_made = new List<WeakReference<Object>>();

        int m_InstanceID;
        string m_Name = string.Empty;
        internal bool m_destroyed;

        public Object()
        {
            lock (s_made)
            {
                if (s_made.Count > 1024 && s_made.Count % 1024 == 0)
                    s_made.RemoveAll(w => !w.TryGetTarget(out Object o) || o.m_destroyed);
                s_made.Add(new WeakReference<Object>(this));
            }
        }

        public virtual string name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public int GetInstanceID()
        {
            if (m_InstanceID == 0)
                Interlocked.CompareExchange(ref m_InstanceID, Interlocked.Increment(ref s_lastId), 0);
            return m_InstanceID;
        }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }
        public override int GetHashCode() { return GetInstanceID(); }
        public override bool Equals(object other) { return (other == null || other is Object) && Same(this, other as Object); }

        // As in Unity: a destroyed object compares equal to null.
        static bool Same(Object x, Object y)
        {
            bool xNull = (object)x == null || x.m_destroyed;
            bool yNull = (object)y == null || y.m_destroyed;
            if ((object)x == null || (object)y == null)
                return xNull && yNull;
            return ReferenceEquals(x, y);
        }

        public static bool operator ==(Object x, Object y) { return Same(x, y); }
        public static bool operator !=(Object x, Object y) { return !Same(x, y); }
        public static implicit operator bool(Object exists) { return !Same(exists, null); }

        internal static List<Object> AllMade()
        {
            List<Object> all = new List<Object>();
            lock (s_made)
            {
                foreach (WeakReference<Object> w in s_made)
                    if (w.TryGetTarget(out Object o) && !o.m_destroyed)
                        all.Add(o);
            }
            return all;
        }

        /// <summary>Clones a GameObject (with children and components) or a component's GameObject
        /// (returning the clone's component), or any other object's serialized fields.</summary>
        public static Object Instantiate(Object original)
        {
            // A null original falls through to CloneAsset and throws NullReferenceException there,
            // whereas Unity's Instantiate throws ArgumentException for a null original.
            if (original is Component c)
                return Cloner.CloneGameObject(c.gameObject, c.transform.position, c.transform.rotation, c);
            if (original is GameObject go)
                return Cloner.CloneGameObject(go, go.transform.position, go.transform.rotation, null);
            return Cloner.CloneAsset(original);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            if (original is Component c)
                return Cloner.CloneGameObject(c.gameObject, position, rotation, c);
            if (original is GameObject go)
                return Cloner.CloneGameObject(go, position, rotation, null);
            return Cloner.CloneAsset(original);
        }

        /// <summary>Destroyed at the end of the frame; OnDisable/OnDestroy run then.</summary>
        public static void Destroy(Object obj)
        {
            if ((object)obj != null)
                Engine.QueueDestroy(obj);
        }

        public static void DestroyImmediate(Object obj)
        {
            if ((object)obj != null)
                Engine.DestroyNow(obj);
        }

        /// <summary>Keeps the object's GameObject (with its hierarchy) across non-additive level loads.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if ((object)go != null)
                go.m_keepOnLoad = true;
        }

        /// <summary>The first live component (or GameObject) of the type on an active GameObject.</summary>
        public static Object FindObjectOfType(Type type)
        {
            Object[] found = FindObjectsOfType(type);
            return found.Length > 0 ? found[0] : null;
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in Engine.LiveGameObjects())
            {
                if (!go.activeInHierarchy)
                    continue;
                if (type.IsInstanceOfType(go))
                    found.Add(go);
                foreach (Component c in go.m_components)
                    if (type.IsInstanceOfType(c) && !c.m_destroyed)
                        found.Add(c);
            }
            return found.ToArray();
        }
    }

    public class ScriptableObject : Object
    {
        /// <summary>Creates the object and calls its OnEnable, as Unity does.</summary>
        public static ScriptableObject CreateInstance(Type type)
        {
            ScriptableObject so = (ScriptableObject)Cloner.Construct(type);
            // Only OnEnable is sent here, whereas Unity calls Awake on a new ScriptableObject
            // before OnEnable.
            Engine.SendToObject(so, "OnEnable");
            return so;
        }

        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return (T)CreateInstance(typeof(T));
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        /// <summary>
        /// The menu path is ignored, whereas Unity's attribute keeps it in its componentMenu
        /// property.
        /// </summary>
        public AddComponentMenu(string menuName) { }
    }

    /// <summary>AddComponent adds the required components first when the GameObject lacks them.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        /// <summary>
        /// Only the one-type constructor exists here, whereas Unity's attribute also takes two or
        /// three types and keeps them in m_Type1 and m_Type2.
        /// </summary>
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class ContextMenu : Attribute
    {
        /// <summary>
        /// The name is ignored, whereas Unity's attribute keeps it in menuItem.
        /// </summary>
        public ContextMenu(string name) { }
    }
}
