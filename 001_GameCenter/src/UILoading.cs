/*
 * Shows a loading panel when one UI event fires and fades it by alpha when another fires. Each
 * time the panel opens, it waits one second, pushes the battle countdown-finish event to
 * GameCenterAI and then deactivates itself. The handlers are subscribed in Start, so they exist
 * only after the object's first active frame, which is the frame this panel hides itself.
 */
using UnityEngine;
using System.Collections;

public class UILoading : MonoBehaviour 
{
    public UISpriteAnimation m_hand_animation;
    public UITweener m_loading_bar_anim;	

	void Awake()
	{
		
	}

	void Start()
	{
        Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>((int)eUIEvents.e_LoadingPanel, open_ui_loading);
        Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>((int)eUIEvents.e_HiddenLoadingPanel, close_ui_loading);
        this.gameObject.SetActive(false);
	}

    void OnDestroy()
    {
        Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>((int)eUIEvents.e_LoadingPanel , open_ui_loading);
        Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>((int)eUIEvents.e_HiddenLoadingPanel , close_ui_loading);
    }
	
	public void open_ui_loading(object sender,System.EventArgs args) 
	{
        this.gameObject.SetActive(true);
        // close_ui_loading hid the panel by its alpha; it shows again here.
        this.gameObject.transform.GetComponent<UIPanel>().alpha = 1f;
        // The coroutine runs even if close_ui_loading fires in the meantime, because that handler
        // changes only alpha and leaves the object active.
        StartCoroutine(close()); 
	}

    public void close_ui_loading(object sender, System.EventArgs args)
    {
        // Both animations go back to their first frame so the next open starts from the beginning.
        m_hand_animation.Reset();        
        m_loading_bar_anim.ResetToBeginning();        
        UIPanel p = this.gameObject.transform.GetComponent<UIPanel>();
        p.alpha = 0f;      
    }

    public IEnumerator close()
    {
        // WaitForSeconds uses scaled time, so a changed Time.timeScale stretches or shrinks this
        // second.
        yield return new WaitForSeconds(1f);
        GameCenterAI.Instance.PushEvent(GameCenter.Hfsm.eHFSMEvents.e_BattleCountDownFinish);
        // Deactivating the object also stops any other coroutine still running on it.
        this.gameObject.SetActive(false);
    } 
}
