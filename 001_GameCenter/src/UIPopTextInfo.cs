/*
 * Shows a short pop-up message when a PopTextInfoArgs event arrives on event channel 3. The
 * event's type is looked up in a fixed table, a hint sound plays and a tween starts.
 * InitUIComponent fills that table, so it must run before any event is handled.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Common;

public class UIPopTextInfo : UIBase
{
    public UILabel m_text;
    private Dictionary<eTextInformation, string> m_PopTextInfo = new Dictionary<eTextInformation, string>() ;
    public UIPlayTween  m_tween;
    public  UIPopTextInfo()
    {
    }

    public override bool CheckComponent()
    {
        return true;
    }

    public override void InitUIComponent()
    {
        this.gameObject.SetActive(false);

        // Dictionary.Add throws on a duplicate key, so a second call to InitUIComponent fails
        // here.
        m_PopTextInfo.Add(eTextInformation.DownloadQuestionDataError, "无法下载数据");
        m_PopTextInfo.Add(eTextInformation.InputNicknameRepeatedError, "输入的昵称重复，请重新输入！");
        m_PopTextInfo.Add(eTextInformation.test, "测试");
        m_PopTextInfo.Add(eTextInformation.SocietyClose, "社交功能未开放！");
        m_PopTextInfo.Add(eTextInformation.UnKnownError, "未知错误");
        m_PopTextInfo.Add(eTextInformation.WrongData, "数据不正确");
        m_PopTextInfo.Add(eTextInformation.DisConnect, "网络断线");

    }
    public override void SubscribeEvents()
    {
        Singleton<UIEventMgr>.Instance.EventPool.Subscribe<PopTextInfoArgs>(3, this.ShowPopTextInfoHandler);
    }
    public override void UnsubscribeEvents()
    {
       // Channel 3 and the same handler must match the Subscribe call, or the handler stays
       // registered.
       Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<PopTextInfoArgs>(3, this.ShowPopTextInfoHandler);
    }
    public void ShowPopTextInfoHandler(System.Object sender, PopTextInfoArgs args)
    {
        SoundManager.Instance.PlaySEMusic(eAudioClip.hint, null);
        this.gameObject.SetActive(true);
        // Throws KeyNotFoundException for any type missing from the table filled in
        // InitUIComponent.
        m_text.text = m_PopTextInfo[args.m_type];
        m_tween.Play(true);
    }

    public void Hide()
    {
        // Only deactivates the object; the tween is not stopped here.
        this.gameObject.SetActive(false);
    }
}
