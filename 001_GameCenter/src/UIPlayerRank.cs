/*
 * Displays one leaderboard (total, weekly, challenge or a per-category board) as a table of row
 * items, plus a strip showing the local player's own standing. UIRankClassItem.OnClick fires the
 * show event. The handler activates the panel, builds the rows once through the factory, sets the
 * title and stores the board type. It then fills the rows from RankMgr, and Init registers the
 * board with goRankRefresh, which the hide event exits. Refresh events refill rows using the
 * stored m_type, so that field must be set before RefreshPlayerRank runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Common;

public class UIPlayerRank : UIBase
{
    // 所有item
    public List<UIRankItem> m_items;

    // 表格控件
    public UITable table;

    /// <summary>
    /// Title image; SetTitle swaps its sprite according to the board type.
    /// </summary>
    public UISprite lbl_title;

    // 滑动控件
    public UIScrollView list;

    // 榜内玩家自身的数据
    // 名次
    public UILabel text_rank;

    // 姓名
    public UILabel text_name;

    // 自身名次标记 前三会出现
    public UISprite lbl_rank;

    // 自身的头像
    public UISprite lbl_icon;

    //自身性别
    public UISprite lbl_sex;

    //跳转到第三方分享界面
    public UIImageButton lbl_share;


    // 当前查看的排行榜的类型
    public UIRankType m_type;

    // 用于生成榜内所有玩家条目的工厂
    public UIGeneratRankItem factory;

    /// <summary>
    /// Tween played forward when the board opens.
    /// </summary>
    public UIPlayTween tween;

    /// <summary>
    /// Guards GenerateItem so the factory builds rows only once; the test menu entries clear it to
    /// force a rebuild.
    /// </summary>
    private bool generated;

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
        // 添加本组件创建和删除时订阅和取消订阅的逻辑
        UIEventMgr.Instance.EventPool.Subscribe<ShowPlayerRankArgs>((Int32)UIEvent.ShowPlayerRank, ShowPlayerRankHandler);
        UIEventMgr.Instance.EventPool.Subscribe<System.EventArgs>((Int32)UIEvent.HidePlayerRank, HidePlayerRankHandler);
        UIEventMgr.Instance.EventPool.Subscribe<System.EventArgs>((Int32)UIEvent.PlayerRankRefresh, RefreshPlayerRankHandler);
        UIEventMgr.Instance.EventPool.Subscribe<System.EventArgs>((Int32)UIEvent.ReturnPlayerRank, ReturnPlayerRankHandler);
    }

    public override void UnsubscribeEvents()
    {
        // 添加本组件创建和删除时订阅和取消订阅的逻辑
        UIEventMgr.Instance.EventPool.Unsubscribe<ShowPlayerRankArgs>((Int32)UIEvent.ShowPlayerRank, ShowPlayerRankHandler);
        UIEventMgr.Instance.EventPool.Unsubscribe<System.EventArgs>((Int32)UIEvent.HidePlayerRank, HidePlayerRankHandler);
        UIEventMgr.Instance.EventPool.Unsubscribe<System.EventArgs>((Int32)UIEvent.PlayerRankRefresh, RefreshPlayerRankHandler);
        UIEventMgr.Instance.EventPool.Unsubscribe<System.EventArgs>((Int32)UIEvent.ReturnPlayerRank, ReturnPlayerRankHandler);
    }

    // 生成表格中所有条目
    // 用于将生成的条目添加都排行榜条目列表
    [ContextMenu("Execute")]
    public void AddItem()
    {
        // Only table children carrying a UIRankItem become rows, kept in the table's child order;
        // RefreshPlayerRank gives row i the rank i + 1.
        List<UIRankItem> items = new List<UIRankItem>();

        List<Transform> children = table.children;

        foreach (Transform tf in children)
        {
            UIRankItem item = tf.GetComponent<UIRankItem>();

            if (item != null)
            {
                items.Add(tf.GetComponent<UIRankItem>());
            }
        }

        // The list is replaced rather than appended to, so running this again yields each current
        // row once.
        this.m_items = items;

    }

    public void RefreshPlayerRankHandler(System.Object sender, System.EventArgs args)
    {
        RefreshPlayerRank();

        // Scroll is reset after refilling so the list starts again from the top.
        list.ResetPosition();
        list.verticalScrollBar.value = 0;
    }

    [ContextMenu("testchallenge")]
    public void testchallenge()
    {
        // Clearing generated makes GenerateItem call the factory again; each test entry then picks
        // a board with id 0 and loads RankMgr before filling the rows.
        generated = false;
        this.gameObject.SetActive(true);
        GenerateItem();
        this.m_type = new UIRankType(RankType.Challenge, 0);
        Common.Singleton<RankMgr>.Instance.init();

        RefreshPlayerRank();
    }

    [ContextMenu("testtotal")]
    public void testtotal()
    {
        generated = false;
        this.gameObject.SetActive(true);
        GenerateItem();
        this.m_type = new UIRankType(RankType.Total, 0);
        Common.Singleton<RankMgr>.Instance.init();

        RefreshPlayerRank();
    }

    [ContextMenu("testWeekly")]
    public void testWeekly()
    {
        generated = false;
        this.gameObject.SetActive(true);
        GenerateItem();
        this.m_type = new UIRankType(RankType.Weekly, 0);
        Common.Singleton<RankMgr>.Instance.init();

        RefreshPlayerRank();
    }

    //显示排行榜
    public void ShowPlayerRankHandler(System.Object sender, ShowPlayerRankArgs args)
    {
        // 先显示名次列表
        this.gameObject.SetActive(true);

        // 生成表格中的节点
        GenerateItem();

        // The title comes from the args before m_type is updated; RefreshPlayerRank reads m_type,
        // so the assignment must stay ahead of that call.
        SetTitle(args.m_type);


        this.m_type = args.m_type;
        // 动画播放
        this.tween.Play(true);

        RefreshPlayerRank();

        // Registers the open board with goRankRefresh; only per-category boards pass a non-zero
        // id.
        Init(args.m_type);

        // The self strip always shows the local player's own name, icon and sex, whether or not
        // they appear in the list.
        this.text_name.text = LocalPlayer.Instance.Name;

        this.lbl_icon.spriteName = LoginManager.Instance.return_icon_name(LocalPlayer.Instance.IconId);

        int id = LoginManager.Instance.return_sex_type_id(LocalPlayer.Instance.SexId);

        // The share button is switched off every time the board opens.
        this.lbl_share.isEnabled = false;
        // Sex ids 1–3 select a sprite; any other id leaves the previous sprite in place.
        switch (id)
        {
            case 1:
                this.lbl_sex.spriteName = "IQS_MainUI_Rank_Row_touxiangxinbie_01";
                break;
            case 2:
                this.lbl_sex.spriteName = "IQS_MainUI_Rank_Row_touxiangxinbie_02";
                break;
            case 3:
                this.lbl_sex.spriteName = "IQS_MainUI_Rank_Row_touxiangxinbie_03";
                break;
        }

        // 使得滚动条返回刷新
        list.ResetPosition();
        list.verticalScrollBar.value = 0;
    }

    public void HidePlayerRankHandler(System.Object sender, System.EventArgs args)
    {
        // Leaves the goRankRefresh board before hiding, matching the enter made in Init.
        goRankRefresh.Instance.exit();
        this.gameObject.SetActive(false);
    }

    public void ReturnPlayerRankHandler(System.Object sender, System.EventArgs args)
    {
        // Coming back reactivates the panel and re-enters refresh for the stored type but does not
        // refill rows; they keep their last contents until a refresh event.
        this.gameObject.SetActive(true);

        SetTitle(m_type);
        Init(m_type);
    }

    //生成排行榜条目
    public void GenerateItem()
    {
        // Generate and AddItem run together on the first call only; later calls reuse m_items as
        // they are.
        if (!generated)
        {
            factory.Generate();
            AddItem();
            generated = true;
        }
    }

    // 如果排行榜中有玩家自身，导致那个玩家自身需要特殊处理
    public void RefreshPlayerRank()
    {
        // Stays null unless a listed row belongs to the local player, in which case the strip
        // shows that row's rank.
        RankPlayerBase rp_self = null;

        switch (m_type.m_type)
        {
            case RankType.Challenge:
                RankList rank_list_challenge = RankMgr.Instance.get_rank_list(RankType.Challenge);

                // Rows past the list length are hidden and row i shows player i at rank i + 1.
                // With 30 players and 50 rows, rows 0–29 are filled and 20 are hidden; players
                // beyond m_items.Count get no row.
                for (Int32 i = 0; i < m_items.Count; i++)
                {
                    if (i >= rank_list_challenge.RankPlayers.Count)
                    {
                        m_items[i].gameObject.SetActive(false);
                    }
                    else
                    {
                        m_items[i].gameObject.SetActive(true);
                        // The cast expects the challenge list to hold RankPlayerChallenge entries;
                        // each other case casts to its own player type the same way.
                        m_items[i].InitRankPlayerChallenge((RankPlayerChallenge)rank_list_challenge.RankPlayers[i], i + 1, this.m_type);

                        // If the local player matches more than one row, the last match decides
                        // the strip's rank.
                        if (rank_list_challenge.RankPlayers[i].IsLocalPlayer)
                        {
                            rp_self = rank_list_challenge.RankPlayers[i];
                            SetRank(rp_self, i + 1);
                        }
                    }
                }
                break;
            case RankType.Total:
                RankList rank_list_total = RankMgr.Instance.get_rank_list(RankType.Total);

                for (Int32 i = 0; i < m_items.Count; i++)
                {
                    if (i >= rank_list_total.RankPlayers.Count)
                    {
                        m_items[i].gameObject.SetActive(false);
                    }
                    else
                    {
                        m_items[i].gameObject.SetActive(true);
                        m_items[i].InitRankPlayerTotal((RankPlayerTotal)rank_list_total.RankPlayers[i], i + 1, this.m_type);

                        if (rank_list_total.RankPlayers[i].IsLocalPlayer)
                        {
                            rp_self = rank_list_total.RankPlayers[i];
                            SetRank(rp_self, i + 1);
                        }
                    }
                }
                break;
            case RankType.Weekly:
                RankList rank_list_weekly = RankMgr.Instance.get_rank_list(RankType.Weekly);
                for (Int32 i = 0; i < m_items.Count; i++)
                {
                    if (i >= rank_list_weekly.RankPlayers.Count)
                    {
                        m_items[i].gameObject.SetActive(false);
                    }
                    else
                    {
                        m_items[i].gameObject.SetActive(true);
                        m_items[i].InitRankPlayerWeekly((RankPlayerWeekly)rank_list_weekly.RankPlayers[i], i + 1, this.m_type);

                        if (rank_list_weekly.RankPlayers[i].IsLocalPlayer)
                        {
                            rp_self = rank_list_weekly.RankPlayers[i];
                            SetRank(rp_self, i + 1);
                        }
                    }
                }
                break;
            case RankType.Class:
                // Per-category boards live in one RankListClass keyed by category id; the
                // dictionary indexer throws if m_type.m_id has no entry.
                RankList rank_list_class = ((RankListClass)RankMgr.Instance.get_rank_list(RankType.Class)).RankDict[this.m_type.m_id];

                for (Int32 i = 0; i < m_items.Count; i++)
                {
                    if (i >= rank_list_class.RankPlayers.Count)
                    {
                        m_items[i].gameObject.SetActive(false);
                    }
                    else
                    {
                        m_items[i].gameObject.SetActive(true);
                        m_items[i].InitRankPlayerClass((RankPlayerClass)rank_list_class.RankPlayers[i], i + 1, this.m_type);

                        if (rank_list_class.RankPlayers[i].IsLocalPlayer)
                        {
                            rp_self = rank_list_class.RankPlayers[i];
                            SetRank(rp_self, i + 1);
                        }
                    }
                }
                break;
        }

        // No listed row is the local player, so SetRank with -1 shows the 榜外 label.
        if (rp_self == null)
        {
            SetRank(null, -1);
        }

        // Reposition after rows were shown or hidden so the table updates its layout.
        table.Reposition();
    }

    public void Init(UIRankType type)
    {
        // Total, weekly and challenge boards enter with id 0; the class board passes its category
        // id.
        switch (type.m_type)
        {
            case RankType.Challenge:
                goRankRefresh.Instance.enter(type.m_type, 0);
                break;
            case RankType.Total:
                goRankRefresh.Instance.enter(type.m_type, 0);
                break;
            case RankType.Weekly:
                goRankRefresh.Instance.enter(type.m_type, 0);
                break;
            case RankType.Class:
                goRankRefresh.Instance.enter(type.m_type, type.m_id);
                break;
        }
    }

   
    
    // 设置排行榜标题
    public void SetTitle(UIRankType type)
    {
        // Stays empty for a type outside the four cases.
        String name = String.Empty;

        switch (type.m_type)
        {
            case RankType.Total:
                name = "IQS_MainUI_Rank_Row_zongpaihang";
                break;
            case RankType.Class:
                // Category boards take their title image from the category looked up by id.
                QuestionFirstClass fc = QuestionBank.Instance.find_first_class(type.m_id);
                name = fc.ui_texture_name();
                break;
            case RankType.Challenge:
                name = "IQS_MainUI_Rank_tiaozhanbang";
                break;
            case RankType.Weekly:
                name = "IQS_MainUI_Rank_Row_zhoupaihang";
                break;
        }
        
        lbl_title.spriteName = name;
        lbl_title.scaleSprite(0.8f);
    }

    /// <summary>
    /// Ranks 1–3 show a medal sprite and hide the number text, -1 shows the 榜外 text, and any other
    /// rank shows its number, so 12 displays "12".
    /// </summary>
    public void SetRank(RankPlayerBase player, Int32 rank)
    {
        switch (rank)
        {
            case 1:
                this.text_rank.gameObject.SetActive(false);
                this.lbl_rank.gameObject.SetActive(true);
                this.lbl_rank.spriteName = "IQS_MainUI_Rank_Row_paihangjinguan_01";
                break;
            case 2:
                this.text_rank.gameObject.SetActive(false);
                this.lbl_rank.gameObject.SetActive(true);
                this.lbl_rank.spriteName = "IQS_MainUI_Rank_Row_paihangyinguan_01";
                break;
            case 3:
                this.text_rank.gameObject.SetActive(false);
                this.lbl_rank.gameObject.SetActive(true);
                this.lbl_rank.spriteName = "IQS_MainUI_Rank_Row_paihangtongguan_01";
                break;
            case -1:
                this.text_rank.gameObject.SetActive(true);
                this.text_rank.text = "榜外";
                this.lbl_rank.gameObject.SetActive(false);
                break;
            default:
                this.text_rank.gameObject.SetActive(true);
                this.text_rank.text = rank.ToString();
                this.lbl_rank.gameObject.SetActive(false);
                break;
        }
    }

    // 注册在按钮上的回调
    public void Return()
    {
        // Fires the hide event for this panel, then the event that reopens the board list.
        UIEventMgr.Instance.EventPool.Fire((Int32)UIEvent.HidePlayerRank);
        UIEventMgr.Instance.EventPool.Fire((Int32)UIEvent.ShowRankClass);
    }
}
