/*
 * Plays one of two win sequences, plain or exam, chosen by which open event fires. Opening
 * activates the object, hides the deferred objects and the effects object, and enables the
 * professor tween. It also replaces the background music with the win sound, whose callback
 * restarts the music. After 2.5 s a coroutine resets the tween, fires the star reward event for
 * that sequence, sends the state machine back to the game center and hides the object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;


public class Win_Animation_Control : MonoBehaviour
{

    public TweenPosition m_professor_anim;
    public GameObject win_animation_appear_later;
    public GameObject m_sfx_gameobject;
	
	// Use this for initialization
	void Awake () 
	{
        Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>(eUIEvents.e_OpenWinAnimationEvent, open_win_animation_handler);
		Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>(eUIEvents.e_HideWinAnimationEvent, hide_win_animation_handler);

        Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>(eUIEvents.e_OpenExamWinAnimationEvent, open_exam_win_animation_handler);
        Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>(eUIEvents.e_HideExamWinAnimationEvent, hide_exam_win_animation_handler);

        // Subscriptions are made before hiding, so the open handlers can still reach and
        // reactivate the inactive object.
        gameObject.SetActive(false);
		
	}
	
	void Start () {
		
		}

    void OnDestroy()
    {
        Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>(eUIEvents.e_OpenWinAnimationEvent, open_win_animation_handler);
		Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>(eUIEvents.e_HideWinAnimationEvent, hide_win_animation_handler);

        Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>(eUIEvents.e_OpenExamWinAnimationEvent, open_exam_win_animation_handler);
        Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>(eUIEvents.e_HideExamWinAnimationEvent, hide_exam_win_animation_handler);

    }

	/// <summary>
	/// Plain win: after 2.5 s it fires the star reward event, returns to the lobby and hides.
	/// </summary>
	public void open_win_animation_handler(object sender, System.EventArgs args)
    {

        // open professor animation
        gameObject.SetActive(true);

        // close the animation appear later
        win_animation_appear_later.gameObject.SetActive(false);
        m_sfx_gameobject.gameObject.SetActive(false);
 
        // Enabling the tween component starts the professor movement; the finishing coroutine
        // rewinds it so the next open plays from the start.
        m_professor_anim.gameObject.transform.GetComponent<TweenPosition>().enabled = true;

        SoundManager.Instance.PauseBgMusic();
        SoundManager.Instance.PlaySEMusic(eAudioClip.win, EndCallBack);
 
        
        // This coroutine is started only after SetActive(true), because Unity refuses to start
        // coroutines on an inactive object.
        StartCoroutine(win_animation_over_delegate());
	}

    public void EndCallBack()
    {
        SoundManager.Instance.PlayBgMusic();
    }

    /// <summary>
    /// Matches the plain handler step for step; only the coroutine differs, and it fires the exam
    /// star event instead.
    /// </summary>
    public void open_exam_win_animation_handler(object sender, System.EventArgs args)
    {

        // open professor animation
        gameObject.SetActive(true);

        // close the animation appear later
        win_animation_appear_later.gameObject.SetActive(false);
        m_sfx_gameobject.gameObject.SetActive(false);

        m_professor_anim.gameObject.transform.GetComponent<TweenPosition>().enabled = true;

        SoundManager.Instance.PauseBgMusic();
        SoundManager.Instance.PlaySEMusic(eAudioClip.win, EndCallBack);

        StartCoroutine(exam_win_animation_over_delegate());
    }

	/// <summary>
	/// Hiding stops any pending coroutine, so a hide before 2.5 s skips the reward event and the
	/// return to the game center.
	/// </summary>
	public void hide_win_animation_handler(object sender, System.EventArgs args)
    {
        gameObject.SetActive(false);
 
    }

    public void hide_exam_win_animation_handler(object sender, System.EventArgs args)
    {
        gameObject.SetActive(false);

    }

    /// <summary>
    /// Re-shows the two objects that both open handlers hid at the start.
    /// </summary>
    public void professor_animation_over_callback()
    {
        // open the rest components
        win_animation_appear_later.gameObject.SetActive(true);
        m_sfx_gameobject.gameObject.SetActive(true);

    }

    public IEnumerator win_animation_over_delegate()
    {
        yield return new WaitForSeconds(2.5f);

        // In the plain flow the star event fires before the tween reset, while the exam flow
        // resets first; both then return to the game center.
        Common.Singleton<UIEventMgr>.Instance.EventPool.Fire(eUIEvents.e_OpenBountyStarsManagerEvent);
        m_professor_anim.gameObject.transform.GetComponent<TweenPosition>().ResetToBeginning();
        GameCenterAI.Instance.PushEvent(GameCenter.Hfsm.eHFSMEvents.e_ReturnToGameCenter);
        gameObject.SetActive(false);
    
    }


    public IEnumerator exam_win_animation_over_delegate()
    {
        yield return new WaitForSeconds(2.5f);

        m_professor_anim.gameObject.transform.GetComponent<TweenPosition>().ResetToBeginning();
        Common.Singleton<UIEventMgr>.Instance.EventPool.Fire(eUIEvents.e_OpenExamBountyStarManagerEvent);
        GameCenterAI.Instance.PushEvent(GameCenter.Hfsm.eHFSMEvents.e_ReturnToGameCenter);
        gameObject.SetActive(false);

    }

}
