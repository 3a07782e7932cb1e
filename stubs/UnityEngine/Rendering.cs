// Part of the Unity engine stand-in (stubs/UnityEngine): textures, materials, renderers, cameras
// (projection math), colliders and raycasts, animation and immediate-mode GUI. Nothing is drawn.
using System;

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

        /// <summary>Copies the screen's rectangle into the texture: nothing is drawn, so nothing changes.</summary>
        public void ReadPixels(Rect source, int destX, int destY) { }

        /// <summary>Hands the pixels to the renderer, which draws nothing.</summary>
        public void Apply() { }
    }

    public sealed class Shader : Object { }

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
        // The box's size, centred on the object.
        [SerializeField] Vector3 m_Size = Vector3.one;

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
        StopAll = 4,
    }

    public sealed class AnimationClip : Object
    {
        [SerializeField] internal float m_Length = 0f;

        /// <summary>Length in seconds.</summary>
        public float length { get { return m_Length; } }
    }

    /// <summary>Plays its clip; nothing moves.</summary>
    public sealed class Animation : Behaviour
    {
        [SerializeField] AnimationClip m_Animation;

        public AnimationClip clip { get { return m_Animation; } set { m_Animation = value; } }

        /// <summary>False when there is no clip to play.</summary>
        public bool Play(PlayMode mode) { return m_Animation != null; }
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
