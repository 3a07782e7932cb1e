/*
 * Builds the ranking choice screen. It makes a list of rank entries, three fixed ones followed by
 * one per question class, and splits them into pages of nine UIRankClassContainer objects under a
 * grid. Init builds the pages once and is called by the show handler. Return fires the return-home
 * and hide events, and the hide handler plays the hide tween.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Pairs a ranking kind with an id: the fixed kinds use 0 and class rankings use the class id.
/// </summary>
public struct UIRankType
{
    public UIRankType(RankType type, int id)
    {
        m_type = type;
        m_id = id;
    }
    public RankType m_type;
    public int m_id;
}

public class UIChooseRank : UIBase
{
    public List<UIRankType> ranks = new List<UIRankType>();
    public UIRankClassContainer prefab;
    public UIPagePoint points;
    public UIPlayTween hide;
    public UIScrollView m_scroll;
    public UIGrid m_grid;
    /// <summary>
    /// Set at the end of Init so the pages are instantiated only once.
    /// </summary>
    private bool inited;

    public UIChooseRank()
        :base()
    { }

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
        Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>((uint)UIEventType.Type_ShowChooseRank, ShowChooseRankHandler);
        Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>((uint)UIEventType.Type_HideChooseRank, HideChooseRankHandler);
    }
    public override void UnsubscribeEvents()
    {
        Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>((uint)UIEventType.Type_ShowChooseRank, ShowChooseRankHandler);
        Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>((uint)UIEventType.Type_HideChooseRank, HideChooseRankHandler);
    }

    public void Init()
    {
        if (inited)
            return;

        ranks.Clear();
        UIRankType wealth = new UIRankType(RankType.Total, 0);
        ranks.Add(wealth);

        UIRankType weekly = new UIRankType(RankType.Weekly, 0);
        ranks.Add(weekly);

        UIRankType challenge = new UIRankType(RankType.Challenge, 0);
        ranks.Add(challenge);

        List<QuestionFirstClass> classes = Common.Singleton<QuestionBank>.Instance.QuestionDirectory;
        for (int i = 0; i < classes.Count; i++)
        {
            UIRankType t = new UIRankType(RankType.Class, classes[i].class_id());
            ranks.Add(t);
        }

        // The page count is ranks.Count divided by nine, rounded up: 13 entries give 12 / 9 + 1 =
        // 2 pages.
        points.Init((ranks.Count - 1) / 9 + 1);

        for (int i = 0; i < (ranks.Count - 1) / 9 + 1; i++)
        {
            List<UIRankType> ct = new List<UIRankType>();

            for (int j = 0; j < 9; j++)
            {
                // Guards the last page, which for 13 entries holds only entries 9 to 12.
                if (i * 9 + j < ranks.Count)
                {
                    ct.Add(ranks[i * 9 + j]);
                }
            }
            UIRankClassContainer o = GameObject.Instantiate(prefab) as UIRankClassContainer;
            o.transform.parent = m_grid.gameObject.transform;
            o.transform.localPosition = new Vector3(0f, 0f, 0f);
            o.transform.localScale = new Vector3(1f, 1f, 1f);
            o.Init(ct);
        }

        m_grid.Reposition();

        inited = true;
    }


    public void ShowChooseRankHandler(object sender, System.EventArgs args)
    {
        Init();
        this.gameObject.SetActive(true);
        // Scrolls back to the first page each time the screen is shown.
        m_scroll.horizontalScrollBar.value = 0f;
    }

    public void HideChooseRankHandler(object sneder, System.EventArgs args)
    {
        // This handler does not deactivate the object itself; it only plays the tween.
        hide.Play(true);
    }

    public void Return()
    {
        // The return-home event fires before the hide event.
        Common.Singleton<UIEventMgr>.Instance.EventPool.Fire((uint)UIEventType.Type_ReturnHome);
        Common.Singleton<UIEventMgr>.Instance.EventPool.Fire((uint)UIEventType.Type_HideChooseRank);
    }
}
