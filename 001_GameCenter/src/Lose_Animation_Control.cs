/*
 * Plays the lose sequence when the open event fires, and tears it down on the close event or after
 * a timer. Opening starts every position tween and replaces the background music with the lose
 * sound. It then starts two coroutines: one shows the red background after 0.3 s; the other resets
 * the tweens after 3 s, sends the state machine back to the game center, stops sound effects and
 * hides the object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class Lose_Animation_Control : MonoBehaviour {
	
	public UISprite            m_red_background;
    public List<TweenPosition> m_tweenposition_list;

	// Use this for initialization
	void Awake () {
		Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>(eUIEvents.e_OpenLoseAnimationEvent,open_lose_anim_handler);
		Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>(eUIEvents.e_CloseLoseAnimationEvent,close_lose_anim_handler);
		// The subscriptions are made before hiding, so the handlers stay registered while the
		// object is inactive and can reactivate it.
		gameObject.SetActive(false);
	}
	
	void OnDestroy () {
		Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>(eUIEvents.e_OpenLoseAnimationEvent,open_lose_anim_handler);
		Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>(eUIEvents.e_CloseLoseAnimationEvent,close_lose_anim_handler);
	}
	
	
	public void open_lose_anim_handler(object sender, System.EventArgs args){
		// This must come first because Unity cannot start coroutines on an inactive GameObject.
		gameObject.SetActive(true);
		
        m_red_background.gameObject.SetActive(false);

        foreach (TweenPosition tween_position in m_tweenposition_list)
        {
            tween_position.gameObject.transform.GetComponent<TweenPosition>().enabled = true;
        }

        SoundManager.Instance.PauseBgMusic();
        // EndCallBack is passed here so it can restart the background music paused just above.
        SoundManager.Instance.PlaySEMusic(eAudioClip.lose, EndCallBack);
 

		
		StartCoroutine(return_gamecenter_handler());
        StartCoroutine(play_fail_animation());
	}

    public void EndCallBack()
    {
        SoundManager.Instance.PlayBgMusic();
    }
	
	public void close_lose_anim_handler(object sender, System.EventArgs args){
        
        foreach (TweenPosition tween_position in m_tweenposition_list)
        {
            tween_position.gameObject.transform.GetComponent<TweenPosition>().ResetToBeginning();
        }

		
		// Deactivating also stops both coroutines, so closing before 3 s cancels the timed return
		// to the game center.
		gameObject.SetActive(false);
	}
	
	public IEnumerator return_gamecenter_handler()
	{
		yield return new WaitForSeconds(3.0f);

        foreach (TweenPosition tween_position in m_tweenposition_list)
        {
            tween_position.gameObject.transform.GetComponent<TweenPosition>().ResetToBeginning();
        }

		GameCenterAI.Instance.PushEvent(GameCenter.Hfsm.eHFSMEvents.e_ReturnToGameCenter);
        SoundManager.Instance.StopAllSeMusic(true);
		gameObject.SetActive(false);
	}
	
    public IEnumerator play_fail_animation()
    {
        yield return new WaitForSeconds(0.3f);
        m_red_background.gameObject.SetActive(true);
    }

}
