// Part of the Unity engine stand-in (stubs/UnityEngine): Resources (assets loaded from files under
// <project>/Assets/Resources) and TextAsset.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        [SerializeField] internal byte[] m_Bytes = new byte[0];

        TextAsset() { }

        internal TextAsset(string name, byte[] bytes)
        {
            this.name = name;
            m_Bytes = bytes;
        }

        /// <summary>The bytes read as UTF-8 (a byte order mark is dropped).</summary>
        public string text
        {
            get
            {
                using (StreamReader reader = new StreamReader(new MemoryStream(m_Bytes), Encoding.UTF8, true))
                    return reader.ReadToEnd();
            }
        }

        public byte[] bytes { get { return m_Bytes; } }
    }

    /// <summary>
    /// A file under &lt;Engine.ProjectPath&gt;/Assets/Resources is the asset at its path without the
    /// extension (matched ignoring case): text (.txt .csv .bytes .xml .json, or no extension) as
    /// TextAsset, sounds (.wav) as AudioClip, images (.png .jpg) as Texture2D. A loaded
    /// asset stays the same object while anything holds it.
    /// </summary>
    public static class Resources
    {
        static readonly Dictionary<string, WeakReference<Object>> s_loaded = new Dictionary<string, WeakReference<Object>>();

        static string Root { get { return Path.Combine(Engine.ProjectPath, "Assets", "Resources"); } }

        /// <summary>Every asset file with its resource path (relative, '/'-separated, no extension).</summary>
        static List<KeyValuePair<string, string>> AssetFiles()
        {
            List<KeyValuePair<string, string>> files = new List<KeyValuePair<string, string>>();
            if (!Directory.Exists(Root))
                return files;
            foreach (string file in Directory.GetFiles(Root, "*", SearchOption.AllDirectories))
            {
                if (AssetKind(file) == null)
                    continue;
                string rel = Path.GetRelativePath(Root, file).Replace('\\', '/');
                string dir = Path.GetDirectoryName(rel).Replace('\\', '/');
                string resPath = (dir.Length > 0 ? dir + "/" : string.Empty) + Path.GetFileNameWithoutExtension(rel);
                files.Add(new KeyValuePair<string, string>(resPath, file));
            }
            files.Sort((a, b) => string.CompareOrdinal(a.Key, b.Key));
            return files;
        }

        static Type AssetKind(string file)
        {
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case "": case ".txt": case ".csv": case ".bytes": case ".xml": case ".json":
                    return typeof(TextAsset);
                case ".wav":
                    return typeof(AudioClip);
                case ".png": case ".jpg": case ".jpeg":
                    return typeof(Texture2D);
                default:
                    return null;
            }
        }

        static Object LoadFile(string file)
        {
            lock (s_loaded)
            {
                if (s_loaded.TryGetValue(file, out WeakReference<Object> weak) && weak.TryGetTarget(out Object cached) && !cached.m_destroyed)
                    return cached;
                string name = Path.GetFileNameWithoutExtension(file);
                byte[] data = File.ReadAllBytes(file);
                Type kind = AssetKind(file);
                Object asset = kind == typeof(TextAsset) ? new TextAsset(name, data)
                    : kind == typeof(AudioClip) ? (Object)AudioClip.FromFile(name, data)
                    : Texture2D.FromFile(name, data);
                s_loaded[file] = new WeakReference<Object>(asset);
                return asset;
            }
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        /// <summary>The asset at the path of that type, or null.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            foreach (KeyValuePair<string, string> f in AssetFiles())
                if (string.Equals(f.Key, path, StringComparison.OrdinalIgnoreCase) && systemTypeInstance.IsAssignableFrom(AssetKind(f.Value)))
                    return LoadFile(f.Value);
            return null;
        }

        /// <summary>The assets of that type in the folder at the path and its subfolders (or the
        /// asset at the path itself).</summary>
        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            string prefix = path.TrimEnd('/') + "/";
            List<Object> list = new List<Object>();
            foreach (KeyValuePair<string, string> f in AssetFiles())
                if ((path.Length == 0 || f.Key.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) || string.Equals(f.Key, path, StringComparison.OrdinalIgnoreCase))
                    && systemTypeInstance.IsAssignableFrom(AssetKind(f.Value)))
                    list.Add(LoadFile(f.Value));
            return list.ToArray();
        }

        /// <summary>The next Load of the asset reads its file again.</summary>
        public static void UnloadAsset(Object assetToUnload)
        {
            lock (s_loaded)
            {
                foreach (KeyValuePair<string, WeakReference<Object>> kv in new List<KeyValuePair<string, WeakReference<Object>>>(s_loaded))
                    if (kv.Value.TryGetTarget(out Object o) && (object)o == assetToUnload)
                        s_loaded.Remove(kv.Key);
            }
        }

        /// <summary>Lets go of the assets nothing holds any more.</summary>
        public static AsyncOperation UnloadUnusedAssets()
        {
            GC.Collect();
            lock (s_loaded)
            {
                foreach (KeyValuePair<string, WeakReference<Object>> kv in new List<KeyValuePair<string, WeakReference<Object>>>(s_loaded))
                    if (!kv.Value.TryGetTarget(out Object o))
                        s_loaded.Remove(kv.Key);
            }
            AsyncOperation op = new AsyncOperation();
            op.Finish();
            return op;
        }

        /// <summary>Every object made and not destroyed: scene objects and assets, active or not.</summary>
        public static Object[] FindObjectsOfTypeAll(Type type)
        {
            return Object.AllMade().FindAll(o => type.IsInstanceOfType(o)).ToArray();
        }
    }
}
