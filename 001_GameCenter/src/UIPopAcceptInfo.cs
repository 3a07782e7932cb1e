/*
 * Shows a confirmation pop-up whose text and Ok/Cancel delegates arrive with the ShowPopAcceptInfo
 * event, and hides it on e_ClosePopAcceptInfo. Each button runs its delegate at most once per show
 * and leaves hiding to the close event.
 */
using System;
using UnityEngine;
using Common;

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
        // Starts hidden; only ShowPopAcceptInfoHandler makes it visible.
        this.transform.gameObject.SetActive(false);
    }

    public override void SubscribeEvents()
    {
        Singleton<UIEventMgr>.Instance.EventPool.Subscribe<PopAcceptInfoArgs>((int)EventID.ShowPopAcceptInfo, ShowPopAcceptInfoHandler);
        Singleton<UIEventMgr>.Instance.EventPool.Subscribe<EventArgs>(eEventPool.e_ClosePopAcceptInfo, ClosePopAcceptInfoHandler);
    }

    public override void UnsubscribeEvents()
    {
        Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<PopAcceptInfoArgs>((int)EventID.ShowPopAcceptInfo, ShowPopAcceptInfoHandler);
        Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<EventArgs>(eEventPool.e_ClosePopAcceptInfo, ClosePopAcceptInfoHandler);
    }

    public void ShowPopAcceptInfoHandler(System.Object sender, PopAcceptInfoArgs args)
    {
        this.transform.gameObject.SetActive(true);

        // Both delegates are replaced on each show, so callbacks from an earlier pop-up are
        // dropped.
        m_ok_del = args.m_ok_del;
        m_cancel_del = args.m_cancel_del;

        m_text.text = args.m_text;
        
    }    

    public void ClosePopAcceptInfoHandler(System.Object sender, EventArgs args)
    {
        this.transform.gameObject.SetActive(false);
    }

    /// <summary>
    /// The pop-up is not hidden here; it closes when the state that opened it is left
    /// (e_ClosePopAcceptInfo).
    /// </summary>
    public void Ok()
    {
        if (m_ok_del != null)
        {
            Click del = m_ok_del;
            m_ok_del = null;
            del();
        }
    }

    /// <summary>
    /// Like Ok, this does not hide the pop-up. The delegate is cleared before it runs, so repeated
    /// clicks do nothing until the next show. The Ok delegate stays set.
    /// </summary>
    public void Cancel()
    {
        if (m_cancel_del != null)
        {
            Click del = m_cancel_del;
            m_cancel_del = null;
            del();
        }
    }
}
