/*
 * Shows, updates and hides an exam loading bar in response to three events from the shared UI
 * event pool. Awake subscribes the three handlers and then hides the object. OnDestroy removes the
 * same handlers under the same event ids and argument types. The update handler copies a text and
 * a number from its event args into the label and the sprite fill.
 */
using UnityEngine;

public class UIExamLoadingBar : MonoBehaviour {
	public UILabel m_loading_bar_label;
	public UISprite m_loading_bar_sprite;

	private void  Awake()
	{
        Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>((int)eUIEvents.e_Open_Exam_Loading_Handler, open_exam_loading_bar_handler);
        Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<UpdateExamLoadingBarArgs>((int)eUIEvents.e_Update_Exam_Loading_Handler, update_exam_loading_bar_handler);
		Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>((int)eUIEvents.e_Close_Exam_Loading_Handler, close_exam_loading_bar_handler);
		
		// The subscriptions live in the event pool, not on the object, so the open handler can
		// still reach this hidden object and show it.
		this.gameObject.SetActive(false);
	}

	private void OnDestroy()
	{
        // Each unsubscribe must use the same id, type argument and method as its subscribe, or the
        // pool keeps a handler pointing at a destroyed object.
        Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>((int)eUIEvents.e_Open_Exam_Loading_Handler, open_exam_loading_bar_handler);
        Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<UpdateExamLoadingBarArgs>((int)eUIEvents.e_Update_Exam_Loading_Handler, update_exam_loading_bar_handler);
        Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>((int)eUIEvents.e_Close_Exam_Loading_Handler, close_exam_loading_bar_handler);
	}
	
	public void open_exam_loading_bar_handler(object sender,System.EventArgs args)
	{
		this.gameObject.SetActive(true);	
	}

	public void update_exam_loading_bar_handler(object sender,UpdateExamLoadingBarArgs args)
	{
		m_loading_bar_label.text = args.get_loading_bar_string();
		// The number becomes the fraction of the sprite that is drawn.
		m_loading_bar_sprite.fillAmount = args.get_loading_bar_args();
	}

	public void close_exam_loading_bar_handler(object sender,System.EventArgs args)
	{
		this.gameObject.SetActive(false);
	}
}
