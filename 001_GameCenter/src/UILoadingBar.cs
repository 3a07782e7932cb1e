/*
 * Shows, updates and hides the game loading bar in response to three events from the shared UI
 * event pool. Awake hides the object and then subscribes the handlers. OnDestroy removes the same
 * handlers under the same ids and argument types. The update handler copies a number into the
 * sprite fill and a text into the label.
 */
using UnityEngine;

public class UILoadingBar : MonoBehaviour {

	public UISprite m_loading_bar;
	public UILabel m_loading_args;

	void Awake()
	{
		// Awake runs even if the object is then deactivated, so the subscriptions below are still
		// made.
		this.gameObject.SetActive(false);
        Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>((int)eUIEvents.e_Open_Game_loading_Handler, open_game_loading_bar_handler);
        Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>((int)eUIEvents.e_Close_Game_loading_Handler, close_game_loading_bar_handler); 
        Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<UpdateGameLoadingBarArgs>((int)eUIEvents.e_Update_Game_loading_Handler, update_game_loading_bar_handler); 
	}

	void Start () 
	{
		// Start runs only the first time the object becomes active, which here is the first open,
		// so later opens keep the last fill until an update event arrives.
		m_loading_bar.fillAmount = 0;	
	}

    void OnDestroy()
    {
        Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>((int)eUIEvents.e_Open_Game_loading_Handler, open_game_loading_bar_handler);
        Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>((int)eUIEvents.e_Close_Game_loading_Handler, close_game_loading_bar_handler);
        // The type argument must match the one used to subscribe, or this handler is not removed.
        Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<UpdateGameLoadingBarArgs>((int)eUIEvents.e_Update_Game_loading_Handler, update_game_loading_bar_handler);
    }
	
	public void open_game_loading_bar_handler(object sender,System.EventArgs args)
	{
		this.gameObject.SetActive(true);
	}
	
	
	public void close_game_loading_bar_handler(object sender,System.EventArgs args)
	{
		this.gameObject.SetActive(false);
	}

	public void update_game_loading_bar_handler(object sender,UpdateGameLoadingBarArgs args)
	{
		// The number becomes the fraction of the sprite that is drawn, so 0.5 draws half the bar.
		m_loading_bar.fillAmount = args.get_loading_bar_args();
		m_loading_args.text = args.get_loading_bar_string();		
	}
}
