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
    public static class Application
    {
        /// <summary>The game is running (not edited).</summary>
        public static bool isPlaying { get { return true; } }

        /// <summary>Engine.PersistentDataPath, created when first asked for.</summary>
        public static string persistentDataPath
        {
            get
            {
                Directory.CreateDirectory(Engine.PersistentDataPath);
                return Engine.PersistentDataPath;
            }
        }

        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }

        public static string loadedLevelName { get; internal set; } = string.Empty;

        /// <summary>Level loads happen at the end of the frame: a non-additive one destroys what
        /// DontDestroyOnLoad does not keep, then the level's hook (Engine.RegisterLevel) runs.</summary>
        public static AsyncOperation LoadLevelAsync(string levelName) { return Engine.QueueLevel(levelName, -1, false); }
        public static AsyncOperation LoadLevelAsync(int index) { return Engine.QueueLevel(null, index, false); }
        public static AsyncOperation LoadLevelAdditiveAsync(string levelName) { return Engine.QueueLevel(levelName, -1, true); }

        /// <summary>At the end of the frame the scripts get OnApplicationQuit, every object is
        /// destroyed and Engine.HasQuit turns true.</summary>
        public static void Quit() { Engine.RequestQuit(); }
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
        public static void LogWarning(object message) { Write("Warning: ", message); }
        public static void LogError(object message) { Write("Error: ", message); }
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

    /// <summary>Kept in PlayerPrefs.txt under persistentDataPath ("key=value" lines), written on
    /// every change.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> s_values = new Dictionary<string, int>();
        static string s_file;

        static Dictionary<string, int> Values()
        {
            string file = Path.Combine(Engine.PersistentDataPath, "PlayerPrefs.txt");
            if (file == s_file)
                return s_values;
            s_file = file;
            s_values.Clear();
            if (File.Exists(file))
                foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
                {
                    int eq = line.LastIndexOf('=');
                    if (eq > 0 && int.TryParse(line.Substring(eq + 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value))
                        s_values[line.Substring(0, eq)] = value;
                }
            return s_values;
        }

        public static void SetInt(string key, int value)
        {
            Values()[key] = value;
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, int> kv in s_values)
                sb.Append(kv.Key).Append('=').Append(kv.Value.ToString(CultureInfo.InvariantCulture)).Append('\n');
            Directory.CreateDirectory(Engine.PersistentDataPath);
            File.WriteAllText(s_file, sb.ToString(), Encoding.UTF8);
        }

        public static int GetInt(string key, int defaultValue) { return Values().TryGetValue(key, out int value) ? value : defaultValue; }
        public static int GetInt(string key) { return GetInt(key, 0); }
    }

    public static class Profiler
    {
        /// <summary>The process's working set, in bytes.</summary>
        public static uint usedHeapSize { get { return (uint)Math.Min(Environment.WorkingSet, uint.MaxValue); } }
    }
}
