/*
 * Runs the exam selection screen. Its show and return handlers activate the panel, announce a
 * newly passed level once, build one UIExamItem per exam level on first use, then refresh every
 * item from the Examiner's level list. newPassedLevel carries a passed level from
 * ExamLevelDataChangedHandler to the next PopNewPassedMessage call, and the Inited flag keeps item
 * creation to a single pass. Starting an exam from an item fires the show-question event, which
 * plays animation1 here.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class UIChooseExam : UIBase
{
    public List<UIExamItem> m_examItems = new List<UIExamItem>();
    public UIExamItem prefab;
    public UIGrid m_grid;
    public UIPagePoint m_points;
    public UILabel text_name;
    public UILabel text_lv;

    public UIPlayTween Show;
    public UIPlayTween hide;
    public UIPlayTween animation1;
    public UIPlayTween animation2;
    public GameObject circleBg;
    //new passed exam level
    int newPassedLevel;

    /// <summary>
    /// Set by GenerateExamItem; Refresh does nothing until it is true.
    /// </summary>
    private bool Inited = false;

    public UIChooseExam()
        : base()
    {

    }

    public override bool CheckComponent()
    {
        return true;
    }

    public override void InitUIComponent()
    {
        this.gameObject.SetActive(false);
    }

    public override void SubscribeEvents()
    {
        Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>((uint)UIEventType.Type_ShowChooseExamApp, this.ShowChooseExamHandler);
        Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>((uint)UIEventType.Type_HideChooseExamApp, this.HideChooseExamHandler);

        //change exam data
        Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<ExamLevelDataChangedArgs>((uint)UIEventType.Type_ExamLevelDataChanged, this.ExamLevelDataChangedHandler);

        Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>((uint)UIEventType.Type_ShowQuestion, ShowExamAnimHandler);
        Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>((uint)UIEventType.Type_ReturnChooseExam, ReturnChooseExamHandler);
    }

    public override void UnsubscribeEvents()
    {
        Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>((uint)UIEventType.Type_ShowChooseExamApp, this.ShowChooseExamHandler);
        Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>((uint)UIEventType.Type_HideChooseExamApp, this.HideChooseExamHandler);
        Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<ExamLevelDataChangedArgs>((uint)UIEventType.Type_ExamLevelDataChanged, this.ExamLevelDataChangedHandler);
        Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>((uint)UIEventType.Type_ShowQuestion, ShowExamAnimHandler);
        Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>((uint)UIEventType.Type_ReturnChooseExam, ReturnChooseExamHandler);
    }

    public void GenerateExamItem()
    {
        if (Inited)
            return;

        // One page point per exam level.
        m_points.Init(Common.Singleton<Examiner>.Instance.GetExamLevelList().Count);


        for (int i = 0; i < Common.Singleton<Examiner>.Instance.GetExamLevelList().Count; i++)
        {
            UIExamItem item = GameObject.Instantiate(prefab) as UIExamItem;

            // Builds a zero-padded name for indices under 100; for example, i = 42 gives "0" + "4"
            // + "2" = "042".
            string name = (i / 100).ToString() + (i / 10).ToString() + (i % 10).ToString();

            item.gameObject.name = name; ;
            // Each item is parented under the grid with unit scale and zero position, so
            // Reposition below lays every item out from a common start.
            item.transform.parent = m_grid.gameObject.transform;
            item.transform.localScale = new Vector3(1f, 1f, 1f);
            item.transform.localPosition = new Vector3(0, 0, 0);
            m_examItems.Add(item);
        }

        m_grid.Reposition();
        Inited = true;
    }

    public void Refresh()
    {
        if (Inited)
        {
            for (int i = 0; i < m_examItems.Count; i++)
            {
                // Item i is paired with level i, so m_examItems and the level list need to stay
                // the same length after the first build.
                m_examItems[i].Init(Common.Singleton<Examiner>.Instance.GetExamLevelList()[i], i);
            }
        }
    }

    public void HideChooseExamHandler(object sender, System.EventArgs args)
    {
        this.gameObject.SetActive(false);
        circleBg.gameObject.SetActive(false);

    }

    public void ShowChooseExamHandler(object sender, System.EventArgs args)
    {
        this.gameObject.SetActive(true);
        circleBg.gameObject.SetActive(true);
        PopNewPassedMessage();
        // GenerateExamItem must come before Refresh, which skips all work until the items exist.
        GenerateExamItem();
        text_name.text = LocalPlayer.Instance.Name;
        text_lv.text = "Lv" + LocalPlayer.Instance.Level.ToString();
        Refresh();
        Common.Singleton<UIEventMgr>.Instance.EventPool.Fire((uint)UIEventType.Type_ShowMainMenuExamItem);
        GameCenterUI.Instance.SetState(eGamecenterState.ChooseExam);
    }

    public void ReturnChooseExamHandler(object sender, System.EventArgs args)
    {
        this.gameObject.SetActive(true);
        circleBg.gameObject.SetActive(true);
        // Differs from ShowChooseExamHandler by playing animation2 and by not setting the game
        // center state.
        animation2.OnClick();
        PopNewPassedMessage();
        GenerateExamItem();
        text_name.text = LocalPlayer.Instance.Name;
        text_lv.text = "Lv" + LocalPlayer.Instance.Level.ToString();
        Refresh();
        Common.Singleton<UIEventMgr>.Instance.EventPool.Fire((uint)UIEventType.Type_ShowMainMenuExamItem);
    }

    public void ExamLevelDataChangedHandler(object sender, ExamLevelDataChangedArgs args)
    {
        // A zero level from the event leaves an earlier pending announcement in place instead of
        // clearing it.
        if (args.new_passed_level != 0)
        {
            newPassedLevel = args.new_passed_level;
        }
        Refresh();
    }

    public void ShowExamAnimHandler(object sender, EventArgs args)
    {
        animation1.OnClick();
    }


    public void Return()
    {
        // Plays the hide tween forward.
        hide.Play(true);
    }

    public void PopNewPassedMessage()
    {
        if (newPassedLevel != 0)
        {
            // Levels are 1-based, so level 3 reads index 2 of the list.
            ExamLevel level = Common.Singleton<Examiner>.Instance.GetExamLevelList()[newPassedLevel - 1];
            string type = string.Empty;
            // Joins the names of every question type this level unlocks into one message text,
            // with no separator.
            for (int i = 0; i < level.get_data().UnlockQuestionType.Length; ++i) {
                type += QuestionTypeName.QuestionTypeToString(level.get_data().UnlockQuestionType[i]);
            }
            Common.Singleton<UIEventMgr>.Instance.EventPool.Fire((uint)UIEventType.PopSystemInfo, new PopSystemInfoArgs(eSystemInformation.text,null,"已解锁"+type));
            // Cleared so the same level is announced only once.
            newPassedLevel = 0;
        }
    }

    /// <summary>
    /// Rewinds every child tweener in the given group to its start and disables it, so a later play
    /// begins from the initial state.
    /// </summary>
    public void ResetTweens(int group)
    {
        UITweener[] comps = this.gameObject.GetComponentsInChildren<UITweener>();

        for (int i = 0, imax = comps.Length; i < imax; ++i)
        {
            UITweener tw = comps[i];
            if (tw.tweenGroup == group)
            {
                tw.ResetToBeginning();
                tw.enabled = false;
            }
        }
    }
}
