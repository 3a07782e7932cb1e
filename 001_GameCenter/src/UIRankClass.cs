/*
 * Builds the list of leaderboard entries. The container clones one item per board type under
 * itself and lays them out. Each item shows its board's icon and name, and on click hides the list
 * and asks UIPlayerRank to open that board.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Common;

/// <summary>
/// 条目总类
/// </summary>
public class UIRankClassContainer : MonoBehaviour
{

    public UIRankClassItem RankClassItem;

    public void Init(List<UIRankType> types)
    {
        for (Int32 i = 0; i < types.Count; i++)
        {
            UIRankClassItem item = Instantiate(RankClassItem) as UIRankClassItem;

            // Indexes below 10 get a leading zero, so 3 becomes "Item03" and 12 stays "Item12",
            // keeping name order equal to index order up to 99.
            item.name = "Item" + (i < 10 ? "0" + i.ToString() : i.ToString());

            item.transform.parent = this.gameObject.transform;

            item.transform.localScale = new Vector3(1, 1, 1);

            item.Init(types[i]);
        }

        // Needs a UIGridCenter on the same object; the layout runs once after every item is added.
        this.gameObject.GetComponent<UIGridCenter>().Reposition();
    }

    
}

/// <summary>
/// 具体排行榜的条目
/// </summary>
public class UIRankClassItem : MonoBehaviour
{

    public UIRankType m_type;

    public UIAtlas UIRank;

    public UIAtlas UIChooseType;

    public UISprite m_sprite;

    public UILabel m_text;

    public void Init(UIRankType type)
    {
        // Fixed boards use the UIRank atlas with a set sprite and label; category boards use the
        // UIChooseType atlas with the category's own icon and name.
        switch (type.m_type)
        {
            case RankType.Total:
                m_sprite.atlas = UIRank;
                m_sprite.spriteName = "IQS_MainUI_Rank_Row_zongpaihang_01";
                m_text.text = "总排行";
                break;
            case RankType.Class:
                m_sprite.atlas = UIChooseType;

                QuestionFirstClass firstclass = QuestionBank.Instance.find_first_class(type.m_id);

                m_sprite.spriteName = firstclass.icon_name();
                m_text.text = firstclass.name();
                break;
            case RankType.Challenge:
                m_sprite.atlas = UIRank;
                m_sprite.spriteName = "IQS_MainUI_Rank_Row_tiaozhanpaihang_01";
                m_text.text = "挑战榜";
                break;
            case RankType.Weekly:
                m_sprite.atlas = UIRank;
                m_sprite.spriteName = "IQS_MainUI_Rank_Row_zhoupaihang_01";
                m_text.text = "周排行";
                break;
        }

        m_sprite.MakePixelPerfect();
        // Stored so OnClick can send the same type with ShowPlayerRank.
        m_type = type;
    }

    public void OnClick()
    {
        UIEventMgr.Instance.EventPool.Fire((Int32)UIEvent.HideRankClass);
        UIEventMgr.Instance.EventPool.Fire((Int32)UIEvent.ShowPlayerRank, new ShowPlayerRankArgs(this.m_type));

    }
}
