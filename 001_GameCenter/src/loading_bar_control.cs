/*
 * Drives a progress bar and its label from the update-loading-bar event. Start delays the position
 * tween by the total play time of the listed animations. It reads that time through
 * animation_manager's static instance, so that instance's Awake must already have run. An empty
 * text in the event leaves the label showing its previous value.
 */
using UnityEngine;
using System.Collections.Generic;

public class loading_bar_control 
: MonoBehaviour 
{
	public TweenPosition m_tweer_object;
	public UILabel m_label_text;
	public UISprite m_progress_bar;
    public List<UISpriteAnimation> animation_list = new List<UISpriteAnimation>();
	
	void Awake()
	{
        Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<UpdateLoadingBarArgs>((int)eUIEvents.e_Update_Loading_Bar_Progerss, progress_bar_handler);
        // Enables the TweenPosition on the same object as m_tweer_object, so the delay set in
        // Start is what holds the tween back.
        m_tweer_object.transform.GetComponent<TweenPosition>().enabled = true;
	}
	
	void Start()
	{
        // The delay is the sum of each listed animation's play time, so the bar moves in only
        // after they finish.
        m_tweer_object.delay = animation_manager.animationManager.get_animation_play_time(animation_list);
		m_progress_bar.fillAmount = 0;		
	}
	
	void OnDestroy()
	{
	    Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<UpdateLoadingBarArgs>((int)eUIEvents.e_Update_Loading_Bar_Progerss , progress_bar_handler);
	}
	
	public void progress_bar_handler(object sender,UpdateLoadingBarArgs args)
	{
		m_progress_bar.fillAmount = args.get_loading_bar_args();
		
		// An empty string leaves the label unchanged, while the fill above is still applied.
		if(args.get_loading_bar_string() == string.Empty)
		{	return;		}
		m_label_text.text = args.get_loading_bar_string();	
	}
}
