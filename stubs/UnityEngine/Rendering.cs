// Part of the Unity engine stand-in (stubs/UnityEngine): textures (with a PNG encoder), materials,
// renderers, cameras (projection math), colliders and raycasts, animation and immediate-mode GUI.
// Nothing is drawn: the screen reads back as blank (opaque black) pixels.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public class Texture : Object
    {
        public virtual int width { get { return 0; } }
        public virtual int height { get { return 0; } }
    }

    public sealed class Texture2D : Texture
    {
        [SerializeField] internal int m_Width;
        [SerializeField] internal int m_Height;
        // RGBA, bottom row first; null until written (reads as transparent black).
        [SerializeField] internal byte[] m_pixels;
        byte[] m_applied;

        public Texture2D(int width, int height)
        {
            m_Width = width;
            m_Height = height;
        }

        public override int width { get { return m_Width; } }
        public override int height { get { return m_Height; } }

        /// <summary>A texture of the image's size (PNG or JPEG header); the picture itself is not decoded.</summary>
        internal static Texture2D FromFile(string name, byte[] d)
        {
            int w = 0, h = 0;
            if (d.Length >= 24 && d[0] == 0x89 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G')
            {
                w = d[16] << 24 | d[17] << 16 | d[18] << 8 | d[19];
                h = d[20] << 24 | d[21] << 16 | d[22] << 8 | d[23];
            }
            else
                for (int at = 2; at + 9 < d.Length && d[at] == 0xff; at += 2 + (d[at + 2] << 8 | d[at + 3]))
                {
                    byte m = d[at + 1];
                    if (m >= 0xc0 && m <= 0xcf && m != 0xc4 && m != 0xc8 && m != 0xcc)
                    {
                        h = d[at + 5] << 8 | d[at + 6];
                        w = d[at + 7] << 8 | d[at + 8];
                        break;
                    }
                }
            Texture2D tex = new Texture2D(w, h);
            tex.name = name;
            return tex;
        }

        /// <summary>Copies the screen's rectangle (blank: opaque black) into the texture at destX, destY.</summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            if (m_pixels == null)
                m_pixels = new byte[m_Width * m_Height * 4];
            int x0 = Math.Max(0, (int)source.x), y0 = Math.Max(0, (int)source.y);
            int x1 = Math.Min(Screen.width, (int)source.xMax), y1 = Math.Min(Screen.height, (int)source.yMax);
            for (int y = y0; y < y1; y++)
                for (int x = x0; x < x1; x++)
                {
                    int tx = destX + x - x0, ty = destY + y - y0;
                    if (tx < 0 || ty < 0 || tx >= m_Width || ty >= m_Height)
                        continue;
                    int i = (ty * m_Width + tx) * 4;
                    m_pixels[i] = m_pixels[i + 1] = m_pixels[i + 2] = 0;
                    m_pixels[i + 3] = 255;
                }
        }

        /// <summary>Hands the pixels written so far to the renderer (a snapshot here).</summary>
        public void Apply()
        {
            m_applied = m_pixels == null ? null : (byte[])m_pixels.Clone();
        }

        /// <summary>The pixels as a PNG file (8-bit RGBA).</summary>
        public byte[] EncodeToPNG()
        {
            MemoryStream raw = new MemoryStream();
            using (ZLibStream z = new ZLibStream(raw, CompressionLevel.Fastest, true))
                for (int y = m_Height - 1; y >= 0; y--)
                {
                    z.WriteByte(0);
                    if (m_pixels != null)
                        z.Write(m_pixels, y * m_Width * 4, m_Width * 4);
                    else
                        z.Write(new byte[m_Width * 4], 0, m_Width * 4);
                }
            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 0x89, 0x50, 0x4e, 0x47, 0x0d, 0x0a, 0x1a, 0x0a }, 0, 8);
            byte[] header = new byte[13];
            BigEndian(header, 0, m_Width);
            BigEndian(header, 4, m_Height);
            header[8] = 8;
            header[9] = 6;
            Chunk(png, "IHDR", header);
            Chunk(png, "IDAT", raw.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void BigEndian(byte[] b, int at, int v)
        {
            b[at] = (byte)(v >> 24);
            b[at + 1] = (byte)(v >> 16);
            b[at + 2] = (byte)(v >> 8);
            b[at + 3] = (byte)v;
        }

        static uint[] s_crcTable;

        static void Chunk(Stream s, string type, byte[] data)
        {
            if (s_crcTable == null)
            {
                uint[] table = new uint[256];
                for (uint n = 0; n < 256; n++)
                {
                    uint c = n;
                    for (int k = 0; k < 8; k++)
                        c = (c & 1) != 0 ? 0xedb88320u ^ (c >> 1) : c >> 1;
                    table[n] = c;
                }
                s_crcTable = table;
            }
            byte[] b = new byte[4 + data.Length];
            for (int i = 0; i < 4; i++)
                b[i] = (byte)type[i];
            Buffer.BlockCopy(data, 0, b, 4, data.Length);
            uint crc = 0xffffffffu;
            foreach (byte x in b)
                crc = s_crcTable[(crc ^ x) & 0xff] ^ (crc >> 8);
            byte[] len = new byte[4], sum = new byte[4];
            BigEndian(len, 0, data.Length);
            BigEndian(sum, 0, (int)(crc ^ 0xffffffffu));
            s.Write(len, 0, 4);
            s.Write(b, 0, b.Length);
            s.Write(sum, 0, 4);
        }
    }

    public sealed class Shader : Object
    {
        static readonly Dictionary<string, Shader> s_shaders = new Dictionary<string, Shader>();

        /// <summary>The shader of that name (one object per name).</summary>
        public static Shader Find(string name)
        {
            if (!s_shaders.TryGetValue(name, out Shader shader))
                s_shaders[name] = shader = new Shader { name = name };
            return shader;
        }
    }

    public class Material : Object
    {
        [SerializeField] Shader m_Shader;
        [SerializeField] Texture m_MainTexture;
        [SerializeField] int m_CustomRenderQueue = -1;

        public Material(Shader shader) { m_Shader = shader; }

        public Material(Material source)
        {
            name = source.name;
            m_Shader = source.m_Shader;
            m_MainTexture = source.m_MainTexture;
            m_CustomRenderQueue = source.m_CustomRenderQueue;
        }

        public Texture mainTexture { get { return m_MainTexture; } set { m_MainTexture = value; } }

        /// <summary>The queue set on the material, else the geometry queue (2000).</summary>
        public int renderQueue { get { return m_CustomRenderQueue >= 0 ? m_CustomRenderQueue : 2000; } set { m_CustomRenderQueue = value; } }
    }

    public class Renderer : Component
    {
        [SerializeField] Material m_Material;
        bool m_instanced;

        public Material sharedMaterial { get { return m_Material; } set { m_Material = value; m_instanced = false; } }

        /// <summary>This renderer's own copy of its material, made on first use, as in Unity.</summary>
        public Material material
        {
            get
            {
                if (!m_instanced && m_Material != null)
                {
                    m_Material = new Material(m_Material) { name = m_Material.name + " (Instance)" };
                    m_instanced = true;
                }
                return m_Material;
            }
            set
            {
                m_Material = value;
                m_instanced = false;
            }
        }
    }

    public class MeshRenderer : Renderer { }

    public sealed class Camera : Behaviour
    {
        [SerializeField] bool m_Orthographic;
        [SerializeField] float m_OrthographicSize = 5f;
        [SerializeField] float m_FieldOfView = 60f;
        [SerializeField] float m_NearClip = 0.3f;
        [SerializeField] Rect m_Rect = new Rect(0f, 0f, 1f, 1f);
        [SerializeField] float m_Aspect = -1f;

        /// <summary>The first enabled camera on an active object tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (Object o in FindObjectsOfType(typeof(Camera)))
                    if (o is Camera cam && cam.enabled && cam.gameObject.tag == "MainCamera")
                        return cam;
                return null;
            }
        }

        public bool orthographic { get { return m_Orthographic; } set { m_Orthographic = value; } }
        public float orthographicSize { get { return m_OrthographicSize; } set { m_OrthographicSize = value; } }

        /// <summary>The viewport on the screen, normalized (0..1).</summary>
        public Rect rect { get { return m_Rect; } set { m_Rect = value; } }

        internal Rect pixelRect
        {
            get { return new Rect(m_Rect.x * Screen.width, m_Rect.y * Screen.height, m_Rect.width * Screen.width, m_Rect.height * Screen.height); }
        }

        /// <summary>Width over height: the viewport's unless set.</summary>
        public float aspect
        {
            get { Rect p = pixelRect; return m_Aspect > 0f ? m_Aspect : p.height > 0f ? p.width / p.height : 1f; }
            set { m_Aspect = value; }
        }

        // Half the view's height at distance z from the camera.
        float HalfHeight(float z)
        {
            return m_Orthographic ? m_OrthographicSize : z * (float)Math.Tan(m_FieldOfView * 0.5f * Mathf.Deg2Rad);
        }

        /// <summary>Pixels from the bottom left; z is the distance in front of the camera.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 c = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float hh = HalfHeight(c.z);
            Rect p = pixelRect;
            if (hh == 0f)
                return new Vector3(p.center.x, p.center.y, c.z);
            return new Vector3(p.x + (c.x / (hh * aspect) * 0.5f + 0.5f) * p.width, p.y + (c.y / hh * 0.5f + 0.5f) * p.height, c.z);
        }

        internal Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Rect p = pixelRect;
            float hh = HalfHeight(position.z);
            float vx = p.width > 0f ? (position.x - p.x) / p.width : 0.5f;
            float vy = p.height > 0f ? (position.y - p.y) / p.height : 0.5f;
            Vector3 c = new Vector3((vx - 0.5f) * 2f * hh * aspect, (vy - 0.5f) * 2f * hh, position.z);
            return transform.position + transform.rotation * c;
        }

        /// <summary>The ray from the near plane through the screen point.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 origin = ScreenToWorldPoint(new Vector3(position.x, position.y, m_NearClip));
            return new Ray(origin, m_Orthographic ? transform.forward : origin - transform.position);
        }
    }

    public class Collider : Component
    {
        [SerializeField] bool m_Enabled = true;

        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }

        internal virtual bool Hit(Ray ray, out float distance)
        {
            distance = 0f;
            return false;
        }
    }

    public class BoxCollider : Collider
    {
        [SerializeField] Vector3 m_Size = Vector3.one;

        /// <summary>The box's size, centred on the object.</summary>
        public Vector3 size { get { return m_Size; } set { m_Size = value; } }

        /// <summary>Where the ray enters the box (in the object's own space, so rotation and scale count).</summary>
        internal override bool Hit(Ray ray, out float distance)
        {
            distance = 0f;
            Vector3 o = transform.InverseTransformPoint(ray.origin);
            Vector3 d = transform.InverseTransformPoint(ray.origin + ray.direction) - o;
            Vector3 min = m_Size * -0.5f, max = m_Size * 0.5f;
            float tmin = 0f, tmax = float.MaxValue;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-9f)
                {
                    if (o[i] < min[i] || o[i] > max[i])
                        return false;
                    continue;
                }
                float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
                tmin = Math.Max(tmin, Math.Min(t1, t2));
                tmax = Math.Min(tmax, Math.Max(t1, t2));
                if (tmin > tmax)
                    return false;
            }
            distance = Vector3.Distance(ray.origin, transform.TransformPoint(o + d * tmin));
            return true;
        }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
    }

    public static class Physics
    {
        /// <summary>The nearest enabled collider on an active object that the ray hits.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float best = float.PositiveInfinity;
            foreach (Object o in Object.FindObjectsOfType(typeof(Collider)))
            {
                Collider c = (Collider)o;
                if (c.enabled && c.Hit(ray, out float d) && d <= best)
                {
                    best = d;
                    hitInfo = new RaycastHit { collider = c };
                }
            }
            return hitInfo.collider != null;
        }
    }

    public sealed class Font : Object { }

    [Serializable]
    public struct Keyframe
    {
        [SerializeField] float m_Time;
        [SerializeField] float m_Value;
        [SerializeField] float m_InTangent;
        [SerializeField] float m_OutTangent;

        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            m_Time = time;
            m_Value = value;
            m_InTangent = inTangent;
            m_OutTangent = outTangent;
        }
    }

    [Serializable]
    public class AnimationCurve
    {
        [SerializeField] Keyframe[] m_Curve;

        public AnimationCurve(params Keyframe[] keys) { m_Curve = (Keyframe[])(keys ?? new Keyframe[0]).Clone(); }

        public Keyframe[] keys { get { return (Keyframe[])m_Curve.Clone(); } }
    }

    public enum PlayMode
    {
        StopSameLayer = 0,
        StopAll = 4,
    }

    public sealed class AnimationClip : Object
    {
        [SerializeField] internal float m_Length = 0f;

        /// <summary>Length in seconds.</summary>
        public float length { get { return m_Length; } }
    }

    /// <summary>Plays its clip for the clip's length of game time; nothing moves.</summary>
    public sealed class Animation : Behaviour
    {
        [SerializeField] AnimationClip m_Animation;
        float m_playStart = -1f;

        public AnimationClip clip { get { return m_Animation; } set { m_Animation = value; } }

        public bool isPlaying { get { return m_playStart >= 0f && m_Animation != null && enabled && Time.time - m_playStart < m_Animation.length; } }

        public bool Play(PlayMode mode)
        {
            if (m_Animation == null)
                return false;
            m_playStart = Time.time;
            return true;
        }
    }

    /// <summary>Immediate-mode buttons: one is clicked when the left mouse button went down inside it
    /// this frame (GUI space: y from the top).</summary>
    public static class GUI
    {
        public static bool Button(Rect position, string text)
        {
            Vector3 m = Input.mousePosition;
            return Input.GetMouseButtonDown(0) && position.Contains(new Vector2(m.x, Screen.height - m.y));
        }
    }

    /// <summary>Buttons laid out one under another from the top left, a row of 20 pixels each, the
    /// layout restarting every frame.</summary>
    public static class GUILayout
    {
        static int s_frame = -1;
        static float s_y;

        public static bool Button(string text)
        {
            if (s_frame != Time.frameCount)
            {
                s_frame = Time.frameCount;
                s_y = 0f;
            }
            Rect r = new Rect(0f, s_y, Screen.width, 20f);
            s_y += 20f;
            return GUI.Button(r, text);
        }
    }
}
