/*
 * Shows a player profile: name, area, level, icon, sex icon, and one row per question first class,
 * sorted by level from high to low. Another player's profile arrives as a RankPlayerDetail in
 * ShowPlayerInfoArgs. The local profile is built from LocalPlayer and the question bank's
 * directory. Both paths store the detail, build rows once in Init and fill them in Refresh, then
 * set the title and the share and add friend buttons for their case.
 */
using System.Collections;
using System.Collections.Generic;
using Common;
using UnityEngine;
using System;

public class UIPlayerInfo : UIBase
{
    public UITable m_table;
    public UIPlayerInfoItem prefab;

    /// <summary>
    /// Rows are created once and reused; Refresh hides the rows beyond the current player's class
    /// count.
    /// </summary>
    private List<UIPlayerInfoItem> m_items = new List<UIPlayerInfoItem>();
    public UILabel text_name;
    public UILabel text_area;
    public UILabel text_level;
    public UILabel text_title1;
    public UILabel text_title2;
    public UISprite icon;
    public UISprite sex;

    private bool inited = false;
    private UIRankType m_type;
    private int m_rank;
    private bool isLocal = false;

    public UIImageButton share;
    public UIImageButton AddFriend;
    public UIScrollView m_scroll;

    private RankPlayerDetail m_player_info;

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
        UIEventMgr.Instance.EventPool.Subscribe<ShowPlayerInfoArgs>((int)EventId.ShowPlayerInfo, ShowPlayerInfoHandler);
        UIEventMgr.Instance.EventPool.Subscribe<EventArgs>((int)EventId.ShowLocalPlayerInfo, ShowLocalPlayerInfoHandler);
    }

    public override void UnsubscribeEvents()
    {
        UIEventMgr.Instance.EventPool.Unsubscribe<ShowPlayerInfoArgs>((int)EventId.ShowPlayerInfo, ShowPlayerInfoHandler);
        UIEventMgr.Instance.EventPool.Unsubscribe<EventArgs>((int)EventId.ShowLocalPlayerInfo, ShowLocalPlayerInfoHandler);
    }
		
    /// <summary>
    /// Creates one row per first class in the question bank, on the first call only; later calls
    /// return at once.
    /// </summary>
    public void Init()
    {
        List<QuestionFirstClass> firstClassList = QuestionBank.Instance.QuestionDirectory;
        if (inited == true)
            return;

        for (int i = 0; i < firstClassList.Count; i++)
        {

            UIPlayerInfoItem go = (UIPlayerInfoItem)UnityEngine.Object.Instantiate(prefab);
            go.transform.parent = m_table.gameObject.transform;
            go.transform.localScale = new Vector3(1f, 1f, 1f);
            m_items.Add(go);
        }
        inited = true;
        // Reposition lays the new rows out in the table.
        m_table.Reposition();
    }

    public void Refresh()
    {
        // m_player_info must be set before this runs.
        icon.spriteName = LoginManager.Instance.return_icon_name(m_player_info.icon_id);
        text_title2.text = LoginManager.Instance.return_sex_name(m_player_info.sex);
        SetSexIcon();
        text_level.text = m_player_info.level.ToString();
        text_name.text = m_player_info.nick_name;
        text_level.text = ("Lv." + m_player_info.level.ToString());
        // The area field holds a location id, which is mapped to a province id and then to the
        // province name.
        text_area.text = LoginManager.Instance.return_province_name(LoginManager.Instance.return_provine_id(m_player_info.area));
        // Sorting reorders the stored list in place, highest level first through SortPlayerInfo,
        // so row i shows the class with the i-th highest level and is numbered i + 1.
        m_player_info.class_info_list.Sort(new SortPlayerInfo());
        for (int i = 0; i < m_items.Count; i++)
        {
            if (i < m_player_info.class_info_list.Count)
            {
                m_items[i].gameObject.SetActive(true);
                m_items[i].Init(m_player_info.class_info_list[i], i,isLocal);
            }
            else
            {
                m_items[i].gameObject.SetActive(false);
            }
        }
    }

    public void ShowPlayerInfoHandler(object sender, ShowPlayerInfoArgs args)
    {
        gameObject.SetActive(true);
        // isLocal is passed to every row in Refresh.
        isLocal = false;
        m_player_info = args.PlayerInfo;
        {
            Init();
            Refresh();
            text_name.text = m_player_info.nick_name;
            // The detail message carries no title, so the local player's title is not kept here.
            text_title1.text = string.Empty;
            share.gameObject.SetActive(false);
            AddFriend.gameObject.SetActive(true);
            // Add friend is shown but not clickable, and share is hidden.
            AddFriend.isEnabled = false;
            m_scroll.verticalScrollBar.value = 0;
        }
    }
    public void ShowLocalPlayerInfoHandler(object sender, EventArgs args)
    {
        gameObject.SetActive(true);
        // A fresh detail is built from LocalPlayer so that the same Refresh path serves both
        // cases, with one class entry per first class carrying that class's level.
        RankPlayerDetail RPDtemp = new RankPlayerDetail();
        RPDtemp.character_id = (int)LocalPlayer.Instance.CharacterId;
        RPDtemp.nick_name = LocalPlayer.Instance.Name;
        RPDtemp.icon_id = LocalPlayer.Instance.IconId;
        RPDtemp.level = LocalPlayer.Instance.Level;
        RPDtemp.weekly_score = LocalPlayer.Instance.WeeklyScore;
        RPDtemp.area = LocalPlayer.Instance.LocationId;
        RPDtemp.sex = LocalPlayer.Instance.SexId;
        foreach (QuestionFirstClass item in QuestionBank.Instance.QuestionDirectory)
        {
            RankPlayerDetailClassInfo temp = new RankPlayerDetailClassInfo();

            temp.first_class_id = item.class_id();
            temp.level = item.level;
            RPDtemp.class_info_list.Add(temp);
        }
        isLocal = true;
        m_player_info = RPDtemp;
        {
            Init();
            Refresh();
            // Only the local view shows a title; the other players' view clears it.
            text_title1.text = LocalPlayer.Instance.TitleName;
            share.gameObject.SetActive(true);
            AddFriend.gameObject.SetActive(false);
            // Share is shown but not clickable, and add friend is hidden.
            share.isEnabled = false;
            m_scroll.verticalScrollBar.value = 0;
        }
    }
    public void SetSexIcon()
    {
        // The sex value is mapped to a type id from 1 to 3; any other id leaves the sprite from
        // the previous profile.
        int a = LoginManager.Instance.return_sex_type_id(m_player_info.sex);
        switch (a)
        { 
            case 1: sex.spriteName = "IQS_MainUI_Rank_Row_touxiangxinbie_01"; break;
            case 2: sex.spriteName = "IQS_MainUI_Rank_Row_touxiangxinbie_02"; break;
            case 3: sex.spriteName = "IQS_MainUI_Rank_Row_touxiangxinbie_03"; break;
            default: break;
        }
    }
    public void Hide()
    {
        gameObject.SetActive(false);
    }
}

internal class SortPlayerInfo : IComparer<RankPlayerDetailClassInfo>
{
    public int Compare(RankPlayerDetailClassInfo a, RankPlayerDetailClassInfo b)
    {
        // Comparing b to a sorts in descending order: levels 3, 7, 5 become 7, 5, 3.
        return b.level.CompareTo(a.level);
    }
}
