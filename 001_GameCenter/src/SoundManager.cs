/*
 * Runs all game audio from one persistent object. Background music plays on a looping source
 * attached to this object, and sound effects come from clips preloaded by name from three
 * Resources folders. Each one-shot effect gets its own AudioRequest object, whose instance ID is
 * registered in SESources and returned as the handle for isSeMusicPlay and StopSeMusic. Reusable
 * per-place effects also live in SESources, keyed by the place object's ID. Pitch and mute changes
 * reach the background source and every registered effect source, while effect volume reaches the
 * effect sources only; ChangeBgMusic fades a new track in from Update.
 */
using System.Collections.Generic;
using UnityEngine;
using Common;

[RequireComponent(typeof(AudioSource))]
public class SoundManager : MonoBehaviour
{

    private static SoundManager m_instance;
    private AudioSource BgSource;
    public AudioSource pressAudioSource;
    public AudioClip pressClip;
    public AudioListener listener;

    public AudioRequest prefab;

    /// <summary>
    /// While true, Update moves the background volume by a fixed step each frame until the fade
    /// completes.
    /// </summary>
    private bool changeBgMusic = false;
    private bool increase = false;//是渐进 or 渐出
    private float changeTime;
    private AudioClip changeBgClip;

    private bool LoadSystem;
    private bool LoadGamecenter;
    private bool LoadBattle;

    /// <summary>
    /// Maps clip names to clips for every sound effect; names must be unique across the three SE
    /// folders, because Dictionary.Add throws on a repeated key.
    /// </summary>
    private Dictionary<string, AudioClip> SEClips = new Dictionary<string, AudioClip>();

    /// <summary>
    /// Every playing or reusable effect source, keyed by an instance ID: the AudioRequest or
    /// AudioRegister object's own ID, or the place object's ID for PlaySEMusicDontDestroy.
    /// </summary>
    private Dictionary<int, AudioSource> SESources = new Dictionary<int, AudioSource>();

    [SerializeField]
    private float m_BgSound_Vol = 1;

    [SerializeField]
    private float m_SE_Vol = 1;
    private int pitch = 1;

    public int Pitch
    {
        get { return pitch;}
        // Setting this retunes the background source and every source registered so far. Later
        // effects take the value through the pitch argument, or from this getter in the case of
        // AudioRegister.
        set 
        {
            pitch = value;
            foreach(AudioSource audio in SESources.Values)
            {
                audio.pitch = pitch;
            }
            BgSource.pitch = pitch;
        }
    }

    public static SoundManager Instance
    {
        get
        {
            return m_instance;
        }
    }

    private void Awake()
    {
        // A second instance destroys itself, so only the first one plays.
        if (m_instance == null)
        {
            m_instance = this;
            BgSource = GetComponent<AudioSource>();
            BgSource.loop = true;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            DestroyImmediate(gameObject);
        }
    }
	// Use this for initialization
	void Start () 
    {
        // Only the surviving first instance reaches Start, so the three SE folders are loaded once
        // and kept across scene loads.
        BgSource.volume = m_BgSound_Vol;
        InitSound();
        LoadSystemSound();
        LoadGameCenterSound();
        LoadBattleSound();
	}
    void LoadBgSound()
    {
        BgSource.volume = m_BgSound_Vol;
    }
    //载入系统内的音效
    private void LoadSystemSound()
    {
        Object[] clips = Resources.LoadAll("Sound/SE/System", typeof(AudioClip));
        foreach (Object c in clips)
        {
            AudioClip clip = c as AudioClip;
            SEClips.Add(clip.name, clip);
        }
    }
    //载入GameCenter内的音效
    private void LoadGameCenterSound()
    {
        Object[] clips = Resources.LoadAll("Sound/SE/GameCenter", typeof(AudioClip));
        foreach (Object c in clips)
        {
            AudioClip clip = c as AudioClip;
            
            SEClips.Add(clip.name, clip);
        }
    }
    //载入战斗内的音效
    private void LoadBattleSound()
    {
        Object[] clips = Resources.LoadAll("Sound/SE/Battle", typeof(AudioClip));
        foreach (Object c in clips)
        {
            AudioClip clip = c as AudioClip;
            SEClips.Add(clip.name, clip);
        }
    }

    private void InitSound()
    {
        // PlayerPrefs.GetInt returns 0 when the key is absent, so sound is on by default; any
        // other stored value silences everything through the global listener volume.
        int isSound = PlayerPrefs.GetInt("Sound");
        if (isSound == 0)
        {
            AudioListener.volume = 1;
        }
        else
        {
            AudioListener.volume = 0;
        }
    }

    public void SetBgSoundVol(float vol)
    {
        m_BgSound_Vol = vol;
        BgSource.volume = vol;
    }

    public void SetSEVol(float vol)
    {
        m_SE_Vol = vol;
        foreach (AudioSource source in SESources.Values)
        {
            source.volume = m_SE_Vol;
        }
    }

    public float GetSEVol()
    {
        return m_SE_Vol;
    }

    public void PlayBgMusic(AudioClip clip)
    {
        // base.audio is the same required AudioSource as BgSource, so the outgoing clip is stopped
        // and its asset unloaded before the new clip is set.
        if (base.audio.clip != null)
        {
            base.audio.Stop();
            Resources.UnloadAsset(base.audio.clip);   
        }
        if (clip != null)
        {
            BgSource.clip = clip;
            // Scheduling at the current DSP time starts playback as soon as possible on the audio
            // clock.
            BgSource.PlayScheduled(AudioSettings.dspTime);
        }
        else
        {
            Debug.LogError("can't find the background clip, name : " + clip);
        }
    }

    public AudioClip LoadBgSound(string bgName)
    {
        string path = "Sound/Bg/" + bgName;
        AudioClip clip = Resources.Load(path) as AudioClip;
        return clip;
    }

    private string curBgName;

    public void StopBgMusic()
    {
        BgSource.Stop();
    }
    public void PauseBgMusic()
    {
        // A pitch of 0 halts playback in place; PlayBgMusic() sets the pitch back to 1 and resumes
        // from the same point.
        BgSource.pitch = 0;
    }
    public void PlayBgMusic()
    {
        BgSource.pitch = 1;
    }
    public void ChangeBgMusic(string bgName, float time)
    {
        // Asking for the track that is already loaded does nothing, so repeated calls do not
        // restart it.
        if (BgSource.clip != null && BgSource.clip.name == bgName)
        {
            return;
        }
        changeBgMusic = true;
        changeTime = time;
        changeBgClip = LoadBgSound(bgName);
        // The new track starts silent, and Update raises its volume to m_BgSound_Vol over time
        // seconds.
        BgSource.volume = 0;
        increase = true;
        PlayBgMusic(changeBgClip);
    }

    public void PlaySEMusic(string seName,bool loop)
    {
        // Each PlaySEMusic overload returns early, with -1 where a value is returned, until
        // AudioClipMgr.init has run.
        if (!AudioClipMgr.Instance.inited)
        {
            return;
        }
        PlaySEMusic(seName, null, 0, loop, m_SE_Vol, pitch, null);
    }


    public int PlaySEMusic(int id, GameObject place)
    {
        if (!AudioClipMgr.Instance.inited)
        {
            return -1;
        }
        AudioClipMgr ACMgr = AudioClipMgr.Instance;
        // Delay and loop come from the table row for id, with the int delay used as seconds.
        return PlaySEMusic(ACMgr.GetClipName(id), null, ACMgr.GetDelay(id), ACMgr.IsLoop(id), m_SE_Vol, pitch, place);
    }

    public int PlaySEMusic(eAudioClip clip, AudioCallback callBack = null)
    {
        if (!AudioClipMgr.Instance.inited)
        {
            return -1;
        }
        AudioClipMgr ACMgr = AudioClipMgr.Instance;
        return PlaySEMusic(ACMgr.GetClipName(clip), callBack, ACMgr.GetDelay(clip), ACMgr.IsLoop(clip), m_SE_Vol, pitch, null);
    }

    public int PlaySEMusic(eAudioClip clip, int Delay)
    {
        if (!AudioClipMgr.Instance.inited)
        {
            return -1;
        }
        AudioClipMgr ACMgr = AudioClipMgr.Instance;
        return PlaySEMusic(ACMgr.GetClipName(clip), null, Delay, ACMgr.IsLoop(clip), m_SE_Vol, pitch, null);
    }

    public int PlaySEMusic(string seName, AudioCallback callBack, float audiodelay, bool loop, float volume,float pitch, GameObject place)
    {
        if (SEClips.ContainsKey(seName))
        {
            // Instantiate runs AudioRequest.Awake at once, so the new source is already in
            // SESources under the ID returned below.
            AudioRequest AR = Instantiate(prefab, base.gameObject.transform.position, base.gameObject.transform.rotation) as AudioRequest;
            AR.gameObject.name = seName;
            // With a place, the effect follows that object; otherwise it stays under the manager
            // and survives scene loads along with it.
            if (place != null)
            {
                AR.gameObject.transform.parent = place.transform;
                AR.gameObject.transform.position = place.transform.position;
            }
            else
            {
                AR.gameObject.transform.parent = base.gameObject.transform;
            }
            AR.init(SEClips[seName], callBack, audiodelay, loop, volume, pitch);
            // This ID is the handle for isSeMusicPlay and StopSeMusic; the -1 returned below means
            // no clip of that name was loaded.
            return AR.gameObject.GetInstanceID();
        }
        Debug.LogError("can't find the se clip, name : " + seName);
        return -1;
    }

    public void PlaySEMusicDontDestroy(eAudioClip clip, GameObject place)
    {
        string seName = AudioClipMgr.Instance.GetClipName(clip);
        if (SEClips.ContainsKey(seName))
        {
            // Keeps one reusable source per place: a repeated call restarts it only after it has
            // finished, so two plays never overlap.
            if (SESources.ContainsKey(place.GetInstanceID()))
            {
                if (!SESources[place.GetInstanceID()].isPlaying)
                {
                    SESources[place.GetInstanceID()].Play();
                }
            }
            else
            {
                GameObject go = new GameObject();
                go.transform.parent = base.gameObject.transform;
                go.AddComponent<AudioSource>();
                go.audio.clip = SEClips[seName];
                // panLevel 0 makes the effect fully 2D, so its loudness does not depend on
                // distance from the listener.
                go.audio.panLevel = 0;
                go.audio.loop = false;
                go.audio.volume = m_SE_Vol;
                go.audio.playOnAwake = false;
                go.audio.Play();
                // Registering under the place's ID also applies the current mute state; this
                // source is not an AudioRequest, so stopping it never destroys it.
                Register(place.GetInstanceID(), go.audio);
            }
        }
        else
        {
            Debug.LogError("can't find the se clip, name : " + seName);
        }
    }

    public bool isSeMusicPlay(int instanceId)
    {
        // True while the ID is registered, which for an AudioRequest lasts until its object is
        // destroyed, including any delay before the clip starts.
        return SESources.ContainsKey(instanceId);
    }

    public void StopSeMusic(int instanceId)
    {
        StopSeMusic(instanceId, false);
    }

    /// <summary>
    /// 停止一首即将停止的音乐
    /// </summary>
    /// <param name="instanceId"></param>
    public void StopSeMusic(int instanceId, bool doCallBack)
    {
        // -1 is the failure value returned by PlaySEMusic, and it is ignored here.
        if (instanceId != -1)
        {
            if (!SESources.ContainsKey(instanceId))
            {
                return;
            }
            AudioSource tempSource = SESources[instanceId];
            // For a one-shot effect, Stop lets AudioRequest.Update find it idle on the next frame,
            // run its callback and destroy itself, whereas Destroy removes it without the
            // callback. Reusable sources are only stopped.
            if (tempSource.GetComponent<AudioRequest>() != null)
            {
                if (doCallBack)
                {
                    tempSource.Stop();
                }
                else
                {
                    Destroy(tempSource.gameObject);
                }
            }
            else
            {
                tempSource.Stop();
            }
        }
    }

    public void StopAllSeMusic(bool doCallBack)
    {
        // Destroy is deferred to the end of the frame, so the UnRegister in OnDestroy cannot
        // change SESources while this loop enumerates it.
        foreach (AudioSource source in SESources.Values)
        {
            if (source.GetComponent<AudioRequest>() != null)
            {
                if (doCallBack)
                {
                    source.Stop();
                }
                else
                {
                    Destroy(source.gameObject);
                }
            }
            else
            {
                source.Stop();
            }
        }
    }

    private bool mute = false;
    public void Mute(bool correct)
    {
        // Kept so that Register can mute sources added later.
        mute = correct;
        BgSource.mute = correct;
        foreach (AudioSource a in SESources.Values)
        {
            a.mute = correct;
        }
    }

    //场景加载完毕
    public void OnLevelWasLoaded(int level)
    {
    }

    public void Register(int id,AudioSource source)
    {
        source.mute = mute;
        // Dictionary.Add throws if the ID is already registered.
        SESources.Add(id, source);
    }

    public void UnRegister(int id)
    {
        SESources.Remove(id);
    }
    private void test()
    {
        PlaySEMusic("cha_01b", true);
    }

    public void Test()
    {
        AudioClip clip = LoadBgSound("TD_opening");
        BgSource.clip = clip;
        // Schedules the clip to start 20 seconds ahead on the DSP clock.
        BgSource.PlayScheduled(AudioSettings.dspTime+20);
    }
	
	// Update is called once per frame
	void Update () 
    {
        if (changeBgMusic)
        {
            if (!increase)
            {
                // Fading out uses the same rate as fading in; at silence the code switches to
                // fading in the pending clip.
                BgSource.volume -= Time.deltaTime * m_BgSound_Vol / changeTime;
                if (BgSource.volume <= 0)
                {
                    increase = true;
                    PlayBgMusic(changeBgClip);
                }
            }
            else
            {
                // Each frame adds the target volume scaled by deltaTime/changeTime, so the fade
                // takes changeTime seconds. With a target of 1 and a time of 2 at 60 fps, about
                // 0.0083 is added per frame and the volume reaches 1 after 120 frames.
                BgSource.volume += Time.deltaTime * m_BgSound_Vol / changeTime;
                if (BgSource.volume >= m_BgSound_Vol)
                {
                    changeBgMusic = false;
                }
            }
        }
	}
}
