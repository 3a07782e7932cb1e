/*
 * Registers the object's AudioSource with SoundManager under its instance ID on Start, applies the
 * current pitch, and unregisters the source on destruction.
 */
using UnityEngine;

public class AudioRegister : MonoBehaviour
{

    void Start()
    {
        SoundManager.Instance.Register(gameObject.GetInstanceID(), gameObject.audio);
        audio.pitch = SoundManager.Instance.Pitch;
    }
    void OnDestroy()
    {
        SoundManager.Instance.UnRegister(gameObject.GetInstanceID());
    }
    void Update()
    {

    }
}
