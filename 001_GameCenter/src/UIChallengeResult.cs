/*
 * Shows and hides the challenge result panel through UI events. It starts hidden, appears on the
 * show-result event and disappears on the hide-result event, which Return itself fires.
 */
using UnityEngine;


public class UIChallengeResult : UIBase
{
    public UIChallengeResult()
        : base()
    { }

    public override bool CheckComponent()
    {
        return true;
    }

    public override void InitUIComponent()
    {
        // Hidden at setup so the panel only appears after a show-result event.
        this.gameObject.SetActive(false);
    }

    public override void SubscribeEvents()
    {
        Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<ChallengeNoticeArgs>((uint)UIEventType.Type_ShowChallengeResult, ShowChallengeResultHandler);
        Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>((uint)UIEventType.Type_HideChallengeResult, HideChallengeResultHandler);
    }

    public override void UnsubscribeEvents()
    {
        Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<ChallengeNoticeArgs>((uint)UIEventType.Type_ShowChallengeResult, ShowChallengeResultHandler);
        Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>((uint)UIEventType.Type_HideChallengeResult, HideChallengeResultHandler);
    }

    public void ShowChallengeResultHandler(object obj, ChallengeNoticeArgs args)
    {
        // The notice args are not read; only visibility changes.
        this.gameObject.SetActive(true);
    }
    public void HideChallengeResultHandler(object obj, System.EventArgs args)
    {
        this.gameObject.SetActive(false);
    }

    public void Return()
    {
        // Fires the event this class subscribed to in SubscribeEvents, so the panel hides through
        // HideChallengeResultHandler, along with any other listeners.
        Common.Singleton<UIEventMgr>.Instance.EventPool.Fire((uint)UIEventType.Type_HideChallengeResult);
    }
}
