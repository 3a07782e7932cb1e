// Part of the Unity engine stand-in (stubs/UnityEngine): AudioClip, AudioSource, AudioListener and
// AudioSettings. Nothing is heard: a source "plays" its clip for the clip's length on the real clock.
using System;
using System.Text;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        [SerializeField] internal float m_Length;
        [SerializeField] internal int m_Frequency = 44100;
        [SerializeField] internal int m_Channels = 1;

        internal AudioClip() { }

        /// <summary>Length in seconds.</summary>
        public float length { get { return m_Length; } }

        /// <summary>A clip with the length, rate and channels read from a .wav file's headers.</summary>
        internal static AudioClip FromFile(string name, byte[] data)
        {
            AudioClip clip = new AudioClip();
            clip.name = name;
            if (Tag(data, 0, "RIFF"))
                clip.ReadWav(data);
            return clip;
        }

        static bool Tag(byte[] d, int at, string tag)
        {
            return at >= 0 && at + tag.Length <= d.Length && Encoding.ASCII.GetString(d, at, tag.Length) == tag;
        }

        void ReadWav(byte[] d)
        {
            int blockAlign = 0;
            for (int at = 12; at + 8 <= d.Length; )
            {
                int size = BitConverter.ToInt32(d, at + 4);
                if (Tag(d, at, "fmt "))
                {
                    m_Channels = BitConverter.ToInt16(d, at + 10);
                    m_Frequency = BitConverter.ToInt32(d, at + 12);
                    blockAlign = BitConverter.ToInt16(d, at + 20);
                }
                else if (Tag(d, at, "data") && blockAlign > 0 && m_Frequency > 0)
                {
                    m_Length = (float)Math.Min(size, d.Length - at - 8) / blockAlign / m_Frequency;
                    return;
                }
                at += 8 + size + (size & 1);
            }
        }
    }

    public sealed class AudioSource : Behaviour
    {
        [SerializeField] AudioClip m_clip;
        [SerializeField] float m_Volume = 1f;
        [SerializeField] float m_Pitch = 1f;
        [SerializeField] bool m_Loop;
        [SerializeField] bool m_PlayOnAwake = true;
        [SerializeField] float m_PanLevel = 1f;
        [SerializeField] bool m_Mute;
        [SerializeField] bool m_BypassListenerVolume;
        double m_playStart = -1;

        public AudioClip clip { get { return m_clip; } set { m_clip = value; } }
        public float volume { get { return m_Volume; } set { m_Volume = Mathf.Clamp01(value); } }
        public float pitch { get { return m_Pitch; } set { m_Pitch = value; } }
        public bool loop { get { return m_Loop; } set { m_Loop = value; } }
        public bool playOnAwake { get { return m_PlayOnAwake; } set { m_PlayOnAwake = value; } }
        public float panLevel { get { return m_PanLevel; } set { m_PanLevel = value; } }
        public bool mute { get { return m_Mute; } set { m_Mute = value; } }

        /// <summary>Heard at its own volume whatever AudioListener.volume is.</summary>
        public bool ignoreListenerVolume { get { return m_BypassListenerVolume; } set { m_BypassListenerVolume = value; } }

        /// <summary>Playing from Play() until the clip's length has passed on the real clock (at
        /// the source's pitch), or until Stop; a looping source plays on.</summary>
        public bool isPlaying
        {
            get
            {
                if (m_playStart < 0 || m_clip == null || !enabled || gameObject == null || !gameObject.activeInHierarchy)
                    return false;
                return m_Loop || Played() < m_clip.length;
            }
        }

        float Played() { return (float)((AudioSettings.dspTime - m_playStart) * m_Pitch); }

        public void Play() { m_playStart = AudioSettings.dspTime; }

        /// <summary>Plays after the delay in seconds (counted as playing from now).</summary>
        public void PlayDelayed(float delay) { m_playStart = AudioSettings.dspTime + delay; }

        /// <summary>Plays from the given AudioSettings.dspTime.</summary>
        public void PlayScheduled(double time) { m_playStart = time; }

        public void Stop() { m_playStart = -1; }
    }

    public sealed class AudioListener : Behaviour
    {
        /// <summary>The master volume of everything heard.</summary>
        public static float volume { get; set; } = 1f;
    }

    public static class AudioSettings
    {
        /// <summary>The audio clock in seconds: the real clock.</summary>
        public static double dspTime { get { return Time.realtimeSinceStartup; } }
    }
}
