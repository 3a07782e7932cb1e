/*
 * Shows a system message pop-up: the event names a message type, which is looked up in a fixed
 * table unless it is the text type, which carries its own message. A hint sound plays, and a click
 * hides the pop-up and runs the stored delegate once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Common;


public class UIPopSystemInfo : UIBase
{

    public Click m_del;
    public UILabel m_text;

    /// <summary>
    /// Filled in InitUIComponent; a second call on the same instance would throw on duplicate keys.
    /// </summary>
    private Dictionary<eSystemInformation, string> m_PopSystemInfo = new Dictionary<eSystemInformation, string>();

    public override bool CheckComponent()
    {
        return true;
    }

    public override void InitUIComponent()
    {
        base.gameObject.SetActive(false);

        m_PopSystemInfo.Add(eSystemInformation.SendBattleResultFail, "无法上传答题结果，请点击重试");

        m_PopSystemInfo.Add(eSystemInformation.UpdateDownloadError, "无法下载更新，请点击重试");

        m_PopSystemInfo.Add(eSystemInformation.LoginFail, "登录失败，请点击重试");

        m_PopSystemInfo.Add(eSystemInformation.DownloadQuestionDataError, "无法下载数据，请点击返回");

        m_PopSystemInfo.Add(eSystemInformation.ServerMaintain, "系统正在维护中，请稍后再试"); 

        m_PopSystemInfo.Add(eSystemInformation.ClientVersionError, "客户端版本已更新，请从AppStore下载新版本");

        m_PopSystemInfo.Add(eSystemInformation.SendPlayerInfoFail, "发送数据失败，请点击重试");

        m_PopSystemInfo.Add(eSystemInformation.ShopBuyFail, "服务器验证失败，无法购买该商品");

        m_PopSystemInfo.Add(eSystemInformation.NetError, "无法连接服务器，请确认网络连接,点击重新发送");

        m_PopSystemInfo.Add(eSystemInformation.ShopTimeOut, "服务器正在验证中,稍后会给您购买的商品");

        m_PopSystemInfo.Add(eSystemInformation.NotEnoughMedal, "勋章不足，战斗吧，少年");

        m_PopSystemInfo.Add(eSystemInformation.MedalExchageFail, "勋章兑换失败，请确认网络是否连接");

        m_PopSystemInfo.Add(eSystemInformation.NotEnoughTiLi, "你体力不足");

        m_PopSystemInfo.Add(eSystemInformation.test, "测试");

    }

    public override void SubscribeEvents()
    {
        Singleton<UIEventMgr>.Instance.EventPool.Subscribe<PopSystemInfoArgs>((int)EventID.ShowPopSystemInfo, ShowPopSystemInfoHandler);
    }

    public override void UnsubscribeEvents()
    {
        Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<PopSystemInfoArgs>((int)EventID.ShowPopSystemInfo, ShowPopSystemInfoHandler);
    }

    public void ShowPopSystemInfoHandler(System.Object sender, PopSystemInfoArgs args)
    {
        base.gameObject.SetActive(true);

        // Only eSystemInformation.text uses the message from the event args; any other type
        // missing from the table makes this lookup throw.
        if (args.m_type != eSystemInformation.text)
        {
            m_text.text = m_PopSystemInfo[args.m_type];
        }
        else
        {
            m_text.text = args.m_text;
        }
        SoundManager.Instance.PlaySEMusic(eAudioClip.hint);

        // The delegate replaces any earlier one that was not called; OnClick hides the pop-up and
        // then runs it once, so the delegate may show the pop-up again.
        m_del = args.m_del;
    }

    /// <summary>
    /// The delegate is cleared and the pop-up hidden before the delegate runs, so a delegate that
    /// shows the pop-up again leaves it visible with its new delegate.
    /// </summary>
    public void OnClick()
    {
        Click del = m_del;
        m_del = null;
        base.gameObject.SetActive(false);

        if (del != null)
        {
            del();
        }
    }

}
