/*
 * Controls the menu tool bar: its top and bottom button rows, m_tili refreshed on each enable, and
 * several tween groups played through UIPlayTween. Events show or hide the bar and start pairs of
 * animations: animation1 with animation2 for the normal path or with animation3 for exams, and
 * animation4 with animation5 or animation6 when returning. The finish methods end each path. The
 * normal one hides the circle background and starts a Normal game action. The exam one fires
 * ReDefineExam, hides the bar and starts an Exam action.
 */
using Common;
using UnityEngine;

using System;

public class UIMainMenuTool : UIBase 
{
    public UIPlayTween animation1;
    public UIPlayTween animation2;
    public UIPlayTween animation3;
    public UIPlayTween animation4;
    public UIPlayTween animation5;  //第二类动画
    public UIPlayTween animation6;
    public UITiLi m_tili;
    public GameObject bottom_buttom;
    public GameObject top_buttom;
    public GameObject circleBg;
    public override bool CheckComponent() 
	{
        return true; 
    }
	
	public override void InitUIComponent() 
    {
        gameObject.SetActive(false);
    }
	
	public override void SubscribeEvents() 
    {
        UIEventMgr.Instance.EventPool.Subscribe<EventArgs>((int)EventId.ShowMainMenuTool, ShowMainMenuToolHandler);
        UIEventMgr.Instance.EventPool.Subscribe<EventArgs>((int)EventId.HideMainMenuTool, HideMainMenuToolHandler);
        UIEventMgr.Instance.EventPool.Subscribe<EventArgs>((int)EventId.ReturnSecondClass, ReturnSecondClassHandler);
		UIEventMgr.Instance.EventPool.Subscribe<EventArgs>((int)EventId.PlayMenuToolAnim, PlayMenuToolAnimHandler);
        UIEventMgr.Instance.EventPool.Subscribe<EventArgs>((int)EventId.PlayMenuToolExamAnim, PlayMenuToolExamAnimHandler);
        UIEventMgr.Instance.EventPool.Subscribe<EventArgs>((int)EventId.ShowChooseExam, ShowChooseExamHandler);
        UIEventMgr.Instance.EventPool.Subscribe<EventArgs>((int)EventId.ReturnChooseExam, ReturnChooseExamHandler);
    }
	
	public override void UnsubscribeEvents() 
    {
        UIEventMgr.Instance.EventPool.Unsubscribe<EventArgs>((int)EventId.ShowMainMenuTool, ShowMainMenuToolHandler);
        UIEventMgr.Instance.EventPool.Unsubscribe<EventArgs>((int)EventId.HideMainMenuTool, HideMainMenuToolHandler);
        UIEventMgr.Instance.EventPool.Unsubscribe<EventArgs>((int)EventId.ReturnSecondClass, ReturnSecondClassHandler);
		UIEventMgr.Instance.EventPool.Unsubscribe<EventArgs>((int)EventId.PlayMenuToolAnim, PlayMenuToolAnimHandler);
        UIEventMgr.Instance.EventPool.Unsubscribe<EventArgs>((int)EventId.PlayMenuToolExamAnim, PlayMenuToolExamAnimHandler);
        UIEventMgr.Instance.EventPool.Unsubscribe<EventArgs>((int)EventId.ShowChooseExam, ShowChooseExamHandler);
        UIEventMgr.Instance.EventPool.Unsubscribe<EventArgs>((int)EventId.ReturnChooseExam, ReturnChooseExamHandler);
    }

    void OnEnable() 
    {
        // m_tili is refreshed on every activation of the bar.
        m_tili.Refresh();
    }
	
	public void ShowMainMenuToolHandler(object obj, EventArgs args) 
    {
        gameObject.SetActive(true);
    }
	
	public void HideMainMenuToolHandler(object obj, EventArgs args) 
    {
        gameObject.SetActive(false);
    }

    public void ReturnSecondClassHandler(object obj, EventArgs args)
    {
        gameObject.SetActive(true);
        animation4.OnClick();
        animation5.OnClick();
        circleBg.gameObject.SetActive(true);
    }

    public void ShowChooseExamHandler(object obj, EventArgs args)
    { 
    }

    /// <summary>
    /// The exam return uses the same fourth tween as the second class return, but the sixth instead
    /// of the fifth, and leaves the circle background as it is.
    /// </summary>
    public void ReturnChooseExamHandler(object obj, EventArgs args)
    {
        gameObject.SetActive(true);
        animation4.OnClick();
        animation6.OnClick();
    }

	public void PlayMenuToolAnimHandler(object obj, EventArgs args) 
    {
        animation1.OnClick();
        animation2.OnClick();
    }

    public void PlayMenuToolExamAnimHandler(object obj, EventArgs args)
    {
        animation1.OnClick();
        animation3.OnClick();
    }
	
	public void ResetTweens(int group) 
    {
        // GetComponentsInChildren without includeInactive returns tweeners on active objects only,
        // so tweens under hidden children are not reset. Matching tweens are rewound and disabled
        // so they stay at their start until played again; the group number is compared with
        // UITweener.tweenGroup.
        UITweener[] tweens = gameObject.GetComponentsInChildren<UITweener>();
        for (int i = 0, length = tweens.Length; i < length; i++)
        {
            UITweener tween = tweens[i];

            if (tween.tweenGroup == group)
            {
                tween.ResetToBeginning();
                tween.enabled = false;
            }
        }
    }

    public void HideBottomButtom()
    {
        // The bottom and top rows are toggled separately; the choose pages hide only the bottom
        // row and restore it when going back.
        bottom_buttom.SetActive(false);
    }

    public void ShowBottomButtom()
    {
        bottom_buttom.SetActive(true);
    }

    public void HideTopButtom()
    {
        top_buttom.gameObject.SetActive(false);
    }

    public void openTopButtom()
    {
        top_buttom.gameObject.SetActive(true);
    }

    public void ShowExchage()
    {
        UIEventMgr.Instance.EventPool.Fire((int)EventId.ShowExchange);
    }

    public void ShowShop()
    {
        UIEventMgr.Instance.EventPool.Fire((int)EventId.ShowShop);
    }

    public void ShowBattleNotice()
    { 
        // This button only pops an information text rather than opening a screen.
        UIEventMgr.Instance.EventPool.Fire<PopTextInfoArgs>((int)EventId.PopInformationText, new PopTextInfoArgs(eTextInformation.SocietyClose));
    }

    public void PlayAnimation2()
    {
        animation2.OnClick();
    }

    public void FinishAnimation()
    {
        circleBg.gameObject.SetActive(false);
        GameCenterAI.Instance.start_action(GameActionType.Normal);
    }

    public void FinishExamAnimation()
    {
        // ReDefineExam is fired before the bar hides and the exam action starts.
        UIEventMgr.Instance.EventPool.Fire((int)EventId.ReDefineExam);
        UIEventMgr.Instance.EventPool.Fire((int)EventId.HideMainMenuTool);
        GameCenterAI.Instance.start_action(GameActionType.Exam);
    }
}
