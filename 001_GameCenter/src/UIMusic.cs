/*
 * Toggles global audio between full volume and mute, showing a mute sign when the volume is zero
 * and saving the choice under the Sound key.
 */
using UnityEngine;

public class UIMusic : MonoBehaviour 
{
    public UISprite soundSign;
    void Start()
    {
    }

    void Update()
    {
    }

    void OnEnable()
    {
        if (AudioListener.volume == 0.0f)
        {
            soundSign.gameObject.SetActive(true);
        }
        else
        {
            soundSign.gameObject.SetActive(false);
        }
    }

    public void SetSound()
    {
        // Only a volume of exactly 1 counts as on; any other volume is set back to 1. Sound is
        // saved as 1 when muted and 0 when on.
        if (AudioListener.volume == 1)
        {
            AudioListener.volume = 0;
            PlayerPrefs.SetInt("Sound", 1);
            soundSign.gameObject.SetActive(true);
        }
        else
        {
            AudioListener.volume = 1;
            PlayerPrefs.SetInt("Sound", 0);
            soundSign.gameObject.SetActive(false);
        }
    }
}
