/*
 * Shows the nickname, area, sex and icon error pop-ups raised by the profile form through
 * OpenSystemPopUp. It maps each error type to a fixed message, plays a hint sound, and on close
 * runs the optional callback once before hiding.
 */
using UnityEngine;
using System.Collections.Generic; 
using Common;

public class UIPopUpCreateByGarnodex : MonoBehaviour
{
    public UILabel label_text;
    public ePopSystemCallBack popup_call_back;

    /// <summary>
    /// Holds only the six error types added in Awake; any other type makes the lookup in
    /// PopSystemInfoHandler throw.
    /// </summary>
    private Dictionary<ePopSystemType, string> m_pop_system_dic = new Dictionary<ePopSystemType, string>();
	
	private void Awake()
	{
		gameObject.SetActive(false);
        
        m_pop_system_dic.Add(ePopSystemType.NickNameNull, "昵称不允许为空");

        m_pop_system_dic.Add(ePopSystemType.NickNameOverRange, "昵称长度超出范围");

        m_pop_system_dic.Add(ePopSystemType.NickNameContainsKeyWord, "昵称包含敏感字符");

        m_pop_system_dic.Add(ePopSystemType.AreaIsNull, "地区为空");

        m_pop_system_dic.Add(ePopSystemType.SexIsNull, "性别为空");

        m_pop_system_dic.Add(ePopSystemType.IconIsNull, "头像为空");

		// The subscription is made in Awake after deactivating, so the handler can make the hidden
		// pop-up visible.
		Singleton<UIEventMgr>.Instance.EventPool.Subscribe<OpenSystemPopUpArgs>((int)EventID.OpenSystemPopUp, PopSystemInfoHandler);
	}
	
	private void Start()
	{
		
	}

    public void PopSystemInfoHandler(System.Object sender, OpenSystemPopUpArgs args)
    {
        gameObject.SetActive(true);

        SoundManager.Instance.PlaySEMusic(eAudioClip.hint);

        label_text.text = m_pop_system_dic[args.get_pop_system_type_args()];
        // Replaces any callback left from an earlier show; the profile form always passes null.
        popup_call_back = args.get_pop_system_callback();
        
    }

    private void OnDestroy()
    {
        Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<OpenSystemPopUpArgs>((int)EventID.OpenSystemPopUp, PopSystemInfoHandler);
    }

    /// <summary>
    /// The callback runs before the pop-up hides and is cleared afterwards.
    /// </summary>
    public void shut_down_handler()
    {
        if (popup_call_back != null)
        {
            popup_call_back();
            popup_call_back = null;
        }

        gameObject.SetActive(false);
    }
	
}
