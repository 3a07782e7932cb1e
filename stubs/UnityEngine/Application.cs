// Part of the Unity engine stand-in (stubs/UnityEngine): Application, Time, Debug, Screen,
// SystemInfo, Input, PlayerPrefs and Profiler, backed by the host settings on Engine and the real clock.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
    }

    public static class Application
    {
        public static RuntimePlatform platform { get { return Engine.Platform; } }
        public static bool isPlaying { get { return true; } }
        public static bool isEditor { get { return Engine.Platform == RuntimePlatform.WindowsEditor || Engine.Platform == RuntimePlatform.OSXEditor; } }

        /// <summary>Engine.PersistentDataPath, created when first asked for.</summary>
        public static string persistentDataPath
        {
            get
            {
                Directory.CreateDirectory(Engine.PersistentDataPath);
                return Engine.PersistentDataPath;
            }
        }

        /// <summary>The project's Assets folder.</summary>
        public static string dataPath { get { return Path.Combine(Engine.ProjectPath, "Assets"); } }
        public static string streamingAssetsPath { get { return Path.Combine(dataPath, "StreamingAssets"); } }

        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }

        public static int loadedLevel { get; internal set; } = -1;
        public static string loadedLevelName { get; internal set; } = string.Empty;
        public static bool isLoadingLevel { get { return Engine.IsLoadingLevel; } }

        /// <summary>Level loads happen at the end of the frame: a non-additive one destroys what
        /// DontDestroyOnLoad does not keep, then the level's hook (Engine.RegisterLevel) runs.</summary>
        public static void LoadLevel(string name) { Engine.QueueLevel(name, -1, false); }
        public static void LoadLevel(int index) { Engine.QueueLevel(null, index, false); }
        public static AsyncOperation LoadLevelAsync(string levelName) { return Engine.QueueLevel(levelName, -1, false); }
        public static AsyncOperation LoadLevelAsync(int index) { return Engine.QueueLevel(null, index, false); }
        public static void LoadLevelAdditive(string name) { Engine.QueueLevel(name, -1, true); }
        public static AsyncOperation LoadLevelAdditiveAsync(string levelName) { return Engine.QueueLevel(levelName, -1, true); }

        /// <summary>At the end of the frame the scripts get OnApplicationQuit, every object is
        /// destroyed and Engine.HasQuit turns true.</summary>
        public static void Quit() { Engine.RequestQuit(); }

        /// <summary>Writes a blank PNG of the screen's size (nothing is drawn); a relative name is
        /// taken from persistentDataPath, as on a phone.</summary>
        public static void CaptureScreenshot(string filename)
        {
            Texture2D shot = new Texture2D(Screen.width, Screen.height);
            shot.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
            File.WriteAllBytes(Path.Combine(persistentDataPath, filename), shot.EncodeToPNG());
        }
    }

    public static class Time
    {
        static readonly Stopwatch s_clock = Stopwatch.StartNew();
        static double s_lastReal;
        static double s_time;

        /// <summary>Seconds of game time at the start of this frame: the real clock times timeScale.</summary>
        public static float time { get { return (float)s_time; } }
        public static float deltaTime { get; private set; }
        public static float realtimeSinceStartup { get { return (float)s_clock.Elapsed.TotalSeconds; } }
        public static int frameCount { get; private set; }
        public static float timeScale { get; set; } = 1f;

        internal static void Advance()
        {
            double now = s_clock.Elapsed.TotalSeconds;
            double real = now - s_lastReal;
            s_lastReal = now;
            deltaTime = (float)(real * timeScale);
            s_time += real * timeScale;
            frameCount++;
        }
    }

    /// <summary>Each message is one line on standard output.</summary>
    public static class Debug
    {
        public static void Log(object message) { Write(string.Empty, message); }
        public static void Log(object message, Object context) { Write(string.Empty, message); }
        public static void LogWarning(object message) { Write("Warning: ", message); }
        public static void LogWarning(object message, Object context) { Write("Warning: ", message); }
        public static void LogError(object message) { Write("Error: ", message); }
        public static void LogError(object message, Object context) { Write("Error: ", message); }
        public static void LogException(Exception exception) { Write("Exception: ", exception); }

        static void Write(string level, object message)
        {
            Console.Out.WriteLine(level + (message == null ? "Null" : message.ToString()));
        }
    }

    public static class Screen
    {
        public static int width { get { return Engine.ScreenWidth; } }
        public static int height { get { return Engine.ScreenHeight; } }
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier { get { return Engine.DeviceUniqueIdentifier; } }
        public static string deviceName { get { return Environment.MachineName; } }
        public static string deviceModel { get { return RuntimeInformation.OSArchitecture + " PC"; } }
        public static string operatingSystem { get { return RuntimeInformation.OSDescription; } }
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27,
    }

    /// <summary>Input state only: nothing is down unless the host presses it for the next frame
    /// (SimulateKeyDown, SimulateMouseButtonDown); there are no touches.</summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> s_keysDown = new HashSet<KeyCode>();
        static readonly HashSet<int> s_buttonsDown = new HashSet<int>();

        public static Vector3 mousePosition { get; set; }

        public static bool GetKeyDown(KeyCode key) { return s_keysDown.Contains(key); }
        public static bool GetMouseButtonDown(int button) { return s_buttonsDown.Contains(button); }

        /// <summary>The key reads as pressed down until the end of the next frame.</summary>
        public static void SimulateKeyDown(KeyCode key) { s_keysDown.Add(key); }

        /// <summary>The mouse button reads as pressed down at the position until the end of the next frame.</summary>
        public static void SimulateMouseButtonDown(int button, Vector3 position)
        {
            mousePosition = position;
            s_buttonsDown.Add(button);
        }

        internal static void EndFrame()
        {
            s_keysDown.Clear();
            s_buttonsDown.Clear();
        }
    }

    /// <summary>Kept in PlayerPrefs.txt under persistentDataPath, written on every change.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> s_values = new Dictionary<string, object>();
        static string s_file;

        static Dictionary<string, object> Values()
        {
            string file = Path.Combine(Engine.PersistentDataPath, "PlayerPrefs.txt");
            if (file == s_file)
                return s_values;
            s_file = file;
            s_values.Clear();
            if (File.Exists(file))
                foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
                {
                    string[] parts = line.Split('\t');
                    if (parts.Length != 3)
                        continue;
                    string key = Unescape(parts[1]), text = Unescape(parts[2]);
                    if (parts[0] == "int")
                        s_values[key] = int.Parse(text, CultureInfo.InvariantCulture);
                    else if (parts[0] == "float")
                        s_values[key] = float.Parse(text, CultureInfo.InvariantCulture);
                    else
                        s_values[key] = text;
                }
            return s_values;
        }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }

        static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    char c = s[++i];
                    sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
                }
                else
                    sb.Append(s[i]);
            }
            return sb.ToString();
        }

        static void Set(string key, object value)
        {
            Values()[key] = value;
            Save();
        }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value); }

        public static int GetInt(string key, int defaultValue) { return Values().TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static float GetFloat(string key, float defaultValue) { return Values().TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static string GetString(string key, string defaultValue) { return Values().TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
        public static string GetString(string key) { return GetString(key, string.Empty); }

        public static bool HasKey(string key) { return Values().ContainsKey(key); }

        public static void DeleteKey(string key)
        {
            if (Values().Remove(key))
                Save();
        }

        public static void DeleteAll()
        {
            Values().Clear();
            Save();
        }

        public static void Save()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, object> kv in Values())
            {
                string type = kv.Value is int ? "int" : kv.Value is float ? "float" : "string";
                string text = kv.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
                sb.Append(type).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(text)).Append('\n');
            }
            Directory.CreateDirectory(Engine.PersistentDataPath);
            File.WriteAllText(s_file, sb.ToString(), Encoding.UTF8);
        }
    }

    public static class Profiler
    {
        /// <summary>The process's working set, in bytes.</summary>
        public static uint usedHeapSize { get { return (uint)Math.Min(Environment.WorkingSet, uint.MaxValue); } }
    }
}
