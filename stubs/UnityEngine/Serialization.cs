// Part of the Unity engine stand-in (stubs/UnityEngine): Unity's field serialization rules, used by
// Instantiate (Cloner) and by the stand-in's own asset bundle file format (BundleFormat).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

// Unity's rule is the [Serializable] and [NonSerialized] flags, which .NET marks obsolete.
#pragma warning disable SYSLIB0050

namespace UnityEngine
{
    internal static class Cloner
    {
        /// <summary>
        /// Plain serializable classes nest at most this deep here. Past it, CopyValue and ReadValue
        /// give null and WriteValue writes nothing, whereas Unity's serializer allows ten levels.
        /// </summary>
        internal const int MaxDepth = 7;
        static readonly Dictionary<Type, FieldInfo[]> s_fields = new Dictionary<Type, FieldInfo[]>();
        static readonly Dictionary<string, Type> s_types = new Dictionary<string, Type>();

        /// <summary>A new instance by its parameterless constructor (private too), or an
        /// uninitialized one when the class has none.</summary>
        internal static object Construct(Type type)
        {
            ConstructorInfo ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (ctor == null)
            {
                object raw = RuntimeHelpers.GetUninitializedObject(type);
                if (raw is Object o)
                    o.name = string.Empty;
                return raw;
            }
            try
            {
                return ctor.Invoke(null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>A type by its full name, searched in every loaded assembly.</summary>
        internal static Type FindType(string fullName)
        {
            lock (s_types)
            {
                if (s_types.TryGetValue(fullName, out Type found))
                    return found;
                found = Type.GetType(fullName);
                if (found == null)
                    foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
                        if ((found = asm.GetType(fullName)) != null)
                            break;
                if (found != null)
                    s_types[fullName] = found;
                return found;
            }
        }

        /// <summary>What Unity serializes: numbers, bools, strings, enums, references to Unity
        /// objects, [Serializable] classes and structs, and arrays and Lists of those. Not
        /// dictionaries, delegates or other framework types.</summary>
        internal static bool IsSerializableType(Type t)
        {
            // IsPrimitive also admits IntPtr and UIntPtr, which Unity does not serialize. Here
            // such fields are copied by Instantiate, but WritePrimitive throws
            // NotSupportedException when one goes into a bundle.
            if (t.IsPrimitive || t == typeof(string) || t.IsEnum || typeof(Object).IsAssignableFrom(t))
                return true;
            Type element = ElementType(t);
            if (element != null)
                return ElementType(element) == null && IsSerializableType(element);
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsAbstract || t.IsPointer || (t.Namespace != null && t.Namespace.StartsWith("System")))
                return false;
            return (t.Attributes & TypeAttributes.Serializable) != 0;
        }

        internal static Type ElementType(Type t)
        {
            if (t.IsArray)
                return t.GetArrayRank() == 1 ? t.GetElementType() : null;
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
                return t.GetGenericArguments()[0];
            return null;
        }

        /// <summary>The fields Unity serializes: instance fields, public or [SerializeField], not
        /// [NonSerialized] or readonly, of a serializable type; base classes first.</summary>
        internal static FieldInfo[] SerializedFields(Type type)
        {
            lock (s_fields)
            {
                if (s_fields.TryGetValue(type, out FieldInfo[] fields))
                    return fields;
                List<FieldInfo> list = new List<FieldInfo>();
                if (type.BaseType != null)
                    list.AddRange(SerializedFields(type.BaseType));
                foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsInitOnly && (f.Attributes & FieldAttributes.NotSerialized) == 0 && (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && IsSerializableType(f.FieldType))
                        list.Add(f);
                fields = list.ToArray();
                s_fields[type] = fields;
                return fields;
            }
        }

        ////////////////////////////////////////////////////////////////////////////////
        // Instantiate

        /// <summary>Clones the GameObject with its children and components; the components'
        /// serialized fields are copied, references into the cloned hierarchy pointing at the
        /// clones. The clone is a root at the position and rotation; its scripts then get Awake.</summary>
        internal static Object CloneGameObject(GameObject original, Vector3 position, Quaternion rotation, Component wanted)
        {
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
            GameObject clone = CopyTree(original, map, pairs);
            foreach (KeyValuePair<Component, Component> pair in pairs)
                CopyFields(pair.Key, pair.Value, pair.Key.GetType(), map, 0);
            clone.name = original.name + "(Clone)";
            clone.transform.m_LocalPosition = position;
            clone.transform.m_LocalRotation = rotation;
            if (clone.activeInHierarchy)
                Engine.HierarchyActiveChanged(clone, true);
            return (object)wanted == null ? clone : (Object)map[wanted];
        }

        static GameObject CopyTree(GameObject go, Dictionary<object, object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            GameObject c = new GameObject(go.name);
            c.m_activeSelf = go.m_activeSelf;
            c.tag = go.tag;
            c.transform.m_LocalPosition = go.transform.m_LocalPosition;
            c.transform.m_LocalRotation = go.transform.m_LocalRotation;
            c.transform.m_LocalScale = go.transform.m_LocalScale;
            map[go] = c;
            map[go.transform] = c.transform;
            foreach (Component comp in go.m_components)
            {
                if (comp is Transform || comp.m_destroyed)
                    continue;
                Component nc = (Component)Construct(comp.GetType());
                nc.m_gameObject = c;
                c.m_components.Add(nc);
                map[comp] = nc;
                pairs.Add(new KeyValuePair<Component, Component>(comp, nc));
            }
            foreach (Transform child in go.transform.m_children)
            {
                GameObject cc = CopyTree(child.gameObject, map, pairs);
                cc.transform.m_parent = c.transform;
                c.transform.m_children.Add(cc.transform);
            }
            return c;
        }

        /// <summary>Instantiate of an asset: a new object with the serialized fields copied.</summary>
        internal static Object CloneAsset(Object original)
        {
            Object clone = (Object)Construct(original.GetType());
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            map[original] = clone;
            CopyFields(original, clone, original.GetType(), map, 0);
            clone.name = original.name + "(Clone)";
            // Only OnEnable is sent to a cloned ScriptableObject, whereas Unity also calls Awake
            // on it first.
            if (clone is ScriptableObject)
                Engine.SendToObject(clone, "OnEnable");
            return clone;
        }

        static void CopyFields(object src, object dst, Type type, Dictionary<object, object> map, int depth)
        {
            foreach (FieldInfo f in SerializedFields(type))
                f.SetValue(dst, CopyValue(f.GetValue(src), map, depth));
        }

        static object CopyValue(object v, Dictionary<object, object> map, int depth)
        {
            // A null field of a plain serializable class stays null in the clone, whereas Unity's
            // serializer gives the clone a new default instance, as WriteValue does for bundles
            // with Construct.
            if (v == null)
                return null;
            if (v is Object o)
                return map.TryGetValue(o, out object mapped) ? mapped : o;
            Type t = v.GetType();
            if (t.IsValueType || t == typeof(string))
                return v;
            if (t.IsArray)
            {
                Array src = (Array)v;
                Array dst = Array.CreateInstance(t.GetElementType(), src.Length);
                for (int i = 0; i < src.Length; i++)
                    dst.SetValue(CopyValue(src.GetValue(i), map, depth), i);
                return dst;
            }
            if (v is IList list)
            {
                IList dst = (IList)Activator.CreateInstance(t);
                foreach (object item in list)
                    dst.Add(CopyValue(item, map, depth));
                return dst;
            }
            if (depth >= MaxDepth)
                return null;
            object copy = Construct(t);
            CopyFields(v, copy, t, map, depth + 1);
            return copy;
        }
    }

    /// <summary>
    /// The stand-in's asset bundle file: "UnityStandInBundle", version, object count, main object
    /// index; then per object its type's full name and its name; then per object its serialized
    /// fields by name (length prefixed). References to objects of the bundle are object indexes.
    /// </summary>
    internal static class BundleFormat
    {
        const string Magic = "UnityStandInBundle";
        const int Version = 1;

        internal static void Write(Stream stream, Object mainAsset, Object[] assets, bool collectDependencies)
        {
            List<Object> objects = new List<Object>();
            Dictionary<Object, int> index = new Dictionary<Object, int>(ReferenceEqualityComparer.Instance);
            if ((object)mainAsset != null)
                Collect(mainAsset, objects, index, collectDependencies);
            if (assets != null)
                foreach (Object asset in assets)
                    if ((object)asset != null)
                        Collect(asset, objects, index, collectDependencies);

            BinaryWriter w = new BinaryWriter(stream, Encoding.UTF8, true);
            w.Write(Magic);
            w.Write(Version);
            w.Write(objects.Count);
            w.Write((object)mainAsset == null ? -1 : index[mainAsset]);
            foreach (Object o in objects)
            {
                w.Write(o.GetType().FullName);
                w.Write(o.name ?? string.Empty);
            }
            foreach (Object o in objects)
                WriteBlob(w, bw => WriteFields(bw, o, o.GetType(), index, 0));
            w.Flush();
        }

        static void Collect(Object o, List<Object> objects, Dictionary<Object, int> index, bool dependencies)
        {
            if (index.ContainsKey(o))
                return;
            index[o] = objects.Count;
            objects.Add(o);
            if (dependencies)
                CollectFields(o, o.GetType(), objects, index, 0);
        }

        static void CollectFields(object obj, Type type, List<Object> objects, Dictionary<Object, int> index, int depth)
        {
            foreach (FieldInfo f in Cloner.SerializedFields(type))
                CollectValue(f.GetValue(obj), f.FieldType, objects, index, depth);
        }

        static void CollectValue(object v, Type type, List<Object> objects, Dictionary<Object, int> index, int depth)
        {
            if (v == null || type.IsPrimitive || type.IsEnum || type == typeof(string))
                return;
            if (v is Object o)
                Collect(o, objects, index, true);
            else if (v is IList list)
            {
                Type element = Cloner.ElementType(type);
                foreach (object item in list)
                    CollectValue(item, element, objects, index, depth);
            }
            else if (depth < Cloner.MaxDepth)
                CollectFields(v, type, objects, index, depth + 1);
        }

        static void WriteBlob(BinaryWriter w, Action<BinaryWriter> write)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms, Encoding.UTF8);
            write(bw);
            bw.Flush();
            w.Write((int)ms.Length);
            w.Write(ms.GetBuffer(), 0, (int)ms.Length);
        }

        static void WriteFields(BinaryWriter w, object obj, Type type, Dictionary<Object, int> index, int depth)
        {
            FieldInfo[] fields = Cloner.SerializedFields(type);
            w.Write(fields.Length);
            foreach (FieldInfo f in fields)
            {
                w.Write(f.Name);
                object value = f.GetValue(obj);
                WriteBlob(w, bw => WriteValue(bw, value, f.FieldType, index, depth));
            }
        }

        static void WriteValue(BinaryWriter w, object v, Type type, Dictionary<Object, int> index, int depth)
        {
            if (type == typeof(string))
                w.Write((string)v ?? string.Empty);
            else if (type.IsEnum)
                w.Write(Convert.ToInt64(v));
            else if (type.IsPrimitive)
                WritePrimitive(w, v);
            else if (typeof(Object).IsAssignableFrom(type))
                w.Write(v is Object o && index.TryGetValue(o, out int i) ? i : -1);
            else if (type.IsArray || typeof(IList).IsAssignableFrom(type))
            {
                Type element = Cloner.ElementType(type);
                IList list = (IList)v;
                w.Write(list == null ? 0 : list.Count);
                if (list != null)
                    foreach (object item in list)
                        WriteValue(w, item, element, index, depth);
            }
            else if (depth < Cloner.MaxDepth)
                WriteFields(w, v ?? Cloner.Construct(type), type, index, depth + 1);
        }

        static void WritePrimitive(BinaryWriter w, object v)
        {
            switch (Type.GetTypeCode(v.GetType()))
            {
                case TypeCode.Boolean: w.Write((bool)v); break;
                case TypeCode.Char: w.Write((ushort)(char)v); break;
                case TypeCode.SByte: w.Write((sbyte)v); break;
                case TypeCode.Byte: w.Write((byte)v); break;
                case TypeCode.Int16: w.Write((short)v); break;
                case TypeCode.UInt16: w.Write((ushort)v); break;
                case TypeCode.Int32: w.Write((int)v); break;
                case TypeCode.UInt32: w.Write((uint)v); break;
                case TypeCode.Int64: w.Write((long)v); break;
                case TypeCode.UInt64: w.Write((ulong)v); break;
                case TypeCode.Single: w.Write((float)v); break;
                case TypeCode.Double: w.Write((double)v); break;
                default: throw new NotSupportedException(v.GetType().FullName);
            }
        }

        static object ReadPrimitive(BinaryReader r, Type t)
        {
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Boolean: return r.ReadBoolean();
                case TypeCode.Char: return (char)r.ReadUInt16();
                case TypeCode.SByte: return r.ReadSByte();
                case TypeCode.Byte: return r.ReadByte();
                case TypeCode.Int16: return r.ReadInt16();
                case TypeCode.UInt16: return r.ReadUInt16();
                case TypeCode.Int32: return r.ReadInt32();
                case TypeCode.UInt32: return r.ReadUInt32();
                case TypeCode.Int64: return r.ReadInt64();
                case TypeCode.UInt64: return r.ReadUInt64();
                case TypeCode.Single: return r.ReadSingle();
                case TypeCode.Double: return r.ReadDouble();
                default: throw new NotSupportedException(t.FullName);
            }
        }

        /// <summary>The bundle's objects and main object, or false when the data is not a bundle.
        /// Every ScriptableObject gets OnEnable once all are read, as in Unity.</summary>
        internal static bool Read(byte[] data, out Object[] objects, out Object mainAsset)
        {
            objects = null;
            mainAsset = null;
            BinaryReader r = new BinaryReader(new MemoryStream(data), Encoding.UTF8);
            try
            {
                if (r.ReadString() != Magic || r.ReadInt32() != Version)
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
            int count = r.ReadInt32();
            int main = r.ReadInt32();
            objects = new Object[count];
            for (int i = 0; i < count; i++)
            {
                string typeName = r.ReadString();
                string name = r.ReadString();
                Type type = Cloner.FindType(typeName);
                if (type == null)
                    Debug.LogError("The class named '" + typeName + "' of an asset bundle object could not be found.");
                else
                {
                    objects[i] = (Object)Cloner.Construct(type);
                    objects[i].name = name;
                }
            }
            for (int i = 0; i < count; i++)
            {
                byte[] blob = r.ReadBytes(r.ReadInt32());
                if ((object)objects[i] != null)
                    ReadFields(new BinaryReader(new MemoryStream(blob), Encoding.UTF8), objects[i], objects[i].GetType(), objects, 0);
            }
            foreach (Object o in objects)
                if (o is ScriptableObject)
                    Engine.SendToObject(o, "OnEnable");
            mainAsset = main >= 0 ? objects[main] : null;
            return true;
        }

        static void ReadFields(BinaryReader r, object obj, Type type, Object[] objects, int depth)
        {
            Dictionary<string, FieldInfo> byName = new Dictionary<string, FieldInfo>();
            foreach (FieldInfo f in Cloner.SerializedFields(type))
                byName[f.Name] = f;
            int count = r.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                string name = r.ReadString();
                byte[] blob = r.ReadBytes(r.ReadInt32());
                if (byName.TryGetValue(name, out FieldInfo f))
                    f.SetValue(obj, ReadValue(new BinaryReader(new MemoryStream(blob), Encoding.UTF8), f.FieldType, objects, depth));
            }
        }

        static object ReadValue(BinaryReader r, Type type, Object[] objects, int depth)
        {
            if (type == typeof(string))
                return r.ReadString();
            if (type.IsEnum)
                return Enum.ToObject(type, r.ReadInt64());
            if (type.IsPrimitive)
                return ReadPrimitive(r, type);
            if (typeof(Object).IsAssignableFrom(type))
            {
                int i = r.ReadInt32();
                return i >= 0 && i < objects.Length && type.IsInstanceOfType(objects[i]) ? objects[i] : null;
            }
            if (type.IsArray || typeof(IList).IsAssignableFrom(type))
            {
                Type element = Cloner.ElementType(type);
                int n = r.ReadInt32();
                IList list = type.IsArray ? Array.CreateInstance(element, n) : (IList)Activator.CreateInstance(type);
                for (int i = 0; i < n; i++)
                {
                    object item = ReadValue(r, element, objects, depth);
                    if (type.IsArray)
                        list[i] = item;
                    else
                        list.Add(item);
                }
                return list;
            }
            if (depth >= Cloner.MaxDepth)
                return null;
            object value = Cloner.Construct(type);
            ReadFields(r, value, type, objects, depth + 1);
            return value;
        }
    }
}
