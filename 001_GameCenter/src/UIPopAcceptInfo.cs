using System;
using UnityEngine;
using Common;

/// <summary>
/// Confirmation pop-up; each delegate runs at most once per showing and is cleared after use.
/// </summary>
public class UIPopAcceptInfo : UIBase
{
    public Click m_ok_del;
    public Click m_cancel_del;

    public UILabel m_text;
    public override bool CheckComponent()
    {
        return true;
    }

    public override void InitUIComponent()
    {
        this.transform.gameObject.SetActive(false);
    }

    public override void SubscribeEvents()
    {
        Singleton<UIEventMgr>.Instance.EventPool.Subscribe<PopAcceptInfoArgs>((int)EventID.ShowPopAcceptInfo, ShowPopAcceptInfoHandler);
    }

    public override void UnsubscribeEvents()
    {
        Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<PopAcceptInfoArgs>((int)EventID.ShowPopAcceptInfo, ShowPopAcceptInfoHandler);
    }

    public void ShowPopAcceptInfoHandler(System.Object sender, PopAcceptInfoArgs args)
    {
        this.transform.gameObject.SetActive(true);

        // A new show replaces any pending delegates without calling them.
        m_ok_del = args.m_ok_del;
        m_cancel_del = args.m_cancel_del;

        m_text.text = args.m_text;
        
    }    

    /// <summary>
    /// The pop-up is not hidden here; the delegate or the scene has to close it.
    /// </summary>
    public void Ok()
    {
        if (m_ok_del != null)
        {
            m_ok_del();
            m_ok_del = null;
        }
    }

    public void Cancel()
    {
        if (m_cancel_del != null)
        {
            m_cancel_del();
            m_cancel_del = null;
        }
    }
}
