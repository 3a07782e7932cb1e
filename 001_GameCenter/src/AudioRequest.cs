/*
 * Plays one sound effect on a throwaway object. SoundManager instantiates the object, Awake
 * registers its AudioSource under the object's instance ID, and init then sets the clip and starts
 * playback. Once the source stops playing, Update runs the optional callback and destroys the
 * object, which also unregisters it. AudioTimeKeeper, separately, counts down a fixed time and
 * then stops a given source.
 */
using UnityEngine;

public class AudioRequest : MonoBehaviour
{
    private AudioCallback CallBack;

    float during;
    float delay;

    bool HasPlay = false;
    bool timeKeeper;

    void Awake()
    {
        SoundManager.Instance.Register(gameObject.GetInstanceID(), gameObject.audio);
    }
    void OnDestroy()
    {
        SoundManager.Instance.UnRegister(gameObject.GetInstanceID());
    }
    void Start()
    {
    }

    void Update()
    {
        // A delayed clip counts as playing from PlayDelayed on, so the object waits out the delay
        // and the clip.
        if (!audio.isPlaying)
        {
            if (null != CallBack)
            {
                CallBack();
            }
            Destroy(gameObject);
        }
    }


    /// <summary>
    /// Must be called in the same frame as instantiation, because the first Update that finds the
    /// source not playing destroys the object. A delay of 0 plays at once; a looping clip never
    /// ends on its own, so it lives until it is stopped.
    /// </summary>
    public void init(AudioClip clip, AudioCallback callBack, float audiodelay, bool loop,float volume,float pitch)
    {
        gameObject.audio.clip = clip;
        gameObject.audio.loop = loop;
        gameObject.audio.volume = volume;
        gameObject.audio.pitch = pitch;
        CallBack = callBack;
        delay = audiodelay;
        if (delay != 0)
        {
            audio.PlayDelayed(delay);
        }
        else
        {
            audio.Play();
        }
    }

}

public class AudioTimeKeeper
{
    AudioSource SESource;
    float audioTime;

    public AudioTimeKeeper(AudioSource seSource, float time)
    {
        SESource = seSource;
        audioTime = time;
    }

    /// <summary>
    /// Call once per frame; it returns true on the frame the remaining time reaches zero, after
    /// stopping the source and clearing its loop flag.
    /// </summary>
    public bool Update()
    {
        audioTime -= Time.deltaTime;
        if (audioTime <= 0)
        {
            SESource.Stop();
            SESource.loop = false;
            return true;
        }
        return false;
    }
}
