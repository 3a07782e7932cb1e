/*
 * Chains the start-screen sprite animations and the countdown that follows them. When the hand
 * animation ends, tv_01 plays, and one second later the count-down event fires with false. When
 * tv_01 ends, tv_02 is shown and played. The count-down handler shows the loading object and takes
 * one of two paths. On false, it hides the loading bar tween and plays the go sequence. On true,
 * it plays the countdown, but only if that tween has finished. Both sequences show each TweenScale
 * in m_scale_list in turn and then push BattleCountDownFinish to GameCenterAI. Awake publishes
 * this instance through a static field for other components.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class animation_manager : MonoBehaviour 
{
	public UISpriteAnimation m_hand_animation;
	public UISpriteAnimation tv_01_animation;
	public UISpriteAnimation tv_02_animation;
    /// <summary>
    /// Set in Awake so other components' Start can read it; loading_bar_control uses it to work out
    /// its tween delay.
    /// </summary>
    public static animation_manager animationManager;

    public GameObject ui_loading_object;

    public UITweener m_loading_bar_tween_position_object;
    public List<TweenScale> m_scale_list = new List<TweenScale>();

	void Awake()
	{
		//设置动画是否开始播放，如果为false则返回第一帧
		tv_01_animation.playAnimationAtSatrt = false;
        tv_02_animation.playAnimationAtSatrt = false;
		//点击开始按钮的回调函数
		m_hand_animation.animoverfun = open_tv_01_animation;
		//开启第二张tv的回调函数
		tv_01_animation.animoverfun = open_tv_02_animation;
        
		// tv_02 stays hidden until tv_01's end callback shows it.
		tv_02_animation.active = false;

	    // All countdown tweens start hidden; the sequences below show them one at a time.
	    foreach (TweenScale scale in m_scale_list)
	    {
            scale.gameObject.active = false;
	    }

        ui_loading_object.gameObject.SetActive(false);
        animationManager = this;
	}

	void OnDestroy()
	{
	}

    public void open_tv_01_animation()
    {
        tv_01_animation.playAnimation();
        StartCoroutine(open_count_down());       
    }

	public void open_tv_02_animation()
	{
		tv_02_animation.active = true;
		tv_02_animation.playAnimation();
	}

    /// <summary>
    /// Adds up the play time of each animation; times of 0.8 and 1.2 give a wait of 2.0 seconds.
    /// </summary>
    public float get_animation_play_time(List<UISpriteAnimation> animation_list)
    {
        float t = 0;
        foreach (UISpriteAnimation animation in animation_list)
        {
            t += animation.get_animation_play_time();
        }
        return t;
    }

    //************************COUNT_DOWN********************//
    
    public void play_count_down_animation(object sender, openCountDownArgs args)
    {
        ui_loading_object.gameObject.SetActive(true);
        // false is what open_count_down sends, so this path follows the tv animations.
        if (!args.get_open_count_down_args())
        {
            m_loading_bar_tween_position_object.gameObject.SetActive(false);
            StartCoroutine(play_go_animation());
        }
        else
        {
            // If the tween has not finished, nothing starts here and no countdown-finish event is
            // pushed.
            if (m_loading_bar_tween_position_object.isdone)
            {
                StartCoroutine(play_count_down_animation());
            }
        }
    }

	public void loading_bar_success_handler(object sender,System.EventArgs args)
	{}

    public IEnumerator play_count_down_animation()
    {
        for (int i = 0; i < m_scale_list.Count; i++)
        {
            m_scale_list[i].gameObject.active = true;
            // Each tween stays visible for its duration plus 0.1 s; three tweens of 1 s take 3.3 s
            // in all.
            yield return new WaitForSeconds(m_scale_list[i].duration + 0.1f);
            m_scale_list[i].gameObject.active = false;
        }

        GameCenterAI.Instance.PushEvent(GameCenter.Hfsm.eHFSMEvents.e_BattleCountDownFinish);
    }

    //************************GO********************//

    public IEnumerator play_go_animation()
    {
        List<UISpriteAnimation> m_animation_list = new List<UISpriteAnimation>();
        m_animation_list.Add(m_hand_animation);
        m_animation_list.Add(tv_01_animation);

        // The wait equals the play time of the hand and tv_01 animations added together.
        float delay_time = get_animation_play_time(m_animation_list);
        yield return new WaitForSeconds(delay_time);   

        for (int i = 0; i < m_scale_list.Count; i++)
        {
            m_scale_list[i].gameObject.active = true;
            yield return new WaitForSeconds(m_scale_list[i].duration + 0.1f);
            m_scale_list[i].gameObject.active = false;
        }
        GameCenterAI.Instance.PushEvent(GameCenter.Hfsm.eHFSMEvents.e_BattleCountDownFinish);
    }
    
	//************************其他********************// 
    public void loading_bar_over_handler()
    {
        //紧接着就播放倒计时;
		Common.Singleton<UIEventMgr>.Instance.EventPool.Fire<openCountDownArgs>((int)eUIEvents.e_play_count_down_effecet, new openCountDownArgs(true));
    }
	
	public void closeCountDown(object sender, System.EventArgs args)
	{
	    // Fires the event that UILoading uses to fade its panel.
	    Common.Singleton<UIEventMgr>.Instance.EventPool.Fire((int)eUIEvents.e_HiddenLoadingPanel);
	}

    public IEnumerator open_count_down()
    {
        yield return new WaitForSeconds(1f);
        // This is the call that starts the go sequence through the count-down handler.
        Common.Singleton<UIEventMgr>.Instance.EventPool.Fire<openCountDownArgs>((int)eUIEvents.e_play_count_down_effecet, new openCountDownArgs(false));
    }
}
