/*
 * Fills one leaderboard row. Each typed Init method calls InitBase for the shared rank, name,
 * icon, area and sex, then shows the score panel that matches the board and stores the board type
 * and rank. Clicking the row, or its PK action on non-category boards, asks RankMgr for that
 * player's data, or fires ClickLocalPlayer for the local player. On category boards the PK action
 * instead fires a challenge event carrying ensure, which challenges using the stored type, id and
 * zero-based rank. UIScoreRank renders a weekly score.
 */
using System;
using UnityEngine;
using Common;

public class UIRankItem : MonoBehaviour
{
    // 排行榜排名
    public UILabel text_rank;

    // 排行榜名次标记
    public UISprite lbl_rank;

    // 玩家名
    public UILabel text_name;

    // 玩家头像
    public UISprite lbl_icon;

    // 玩家性别
    public UISprite lbl_sex;

    // 玩家省份
    public UILabel lbl_area;

    // 对这个玩家的pk按钮
    public UIImageButton button_pk;

    public UISprite lbl_bg;

    // 各类排行榜中用与显示数据的组件
    public UILevelRank panel_level_rank;
    public UIScoreRank panel_scroe_rank;
    public UIChallengeRank panel_challenge_rank;

    // 刷新之后的自身排名需要使用
    private UIRankType m_type;
    /// <summary>
    /// Rank as displayed, starting at 1; ensure converts it to a zero-based position.
    /// </summary>
    private Int32 m_rank;
    /// <summary>
    /// Set by InitBase; OnClick and Pk read it, so a row must be initialised before it is clicked.
    /// </summary>
    private RankPlayerBase m_player;

    /// <summary>
    /// Character id sent to RankMgr when requesting another player's data.
    /// </summary>
    private Int32 m_character_id;

    public void InitRankPlayerTotal(RankPlayerTotal player, Int32 rank, UIRankType type)
    {
        InitBase(player, rank);
        // Total and Class boards use the level panel, Weekly the score panel and Challenge the
        // challenge panel; the other two are hidden so a reused row shows no leftovers.
        this.panel_level_rank.gameObject.SetActive(true);
        this.panel_level_rank.Init(player);
        this.panel_scroe_rank.gameObject.SetActive(false);
        this.panel_challenge_rank.gameObject.SetActive(false);
        this.m_type = type;
        this.m_rank = rank;
    }

    public void InitRankPlayerWeekly(RankPlayerWeekly player, Int32 rank, UIRankType type)
    {
        InitBase(player, rank);
        this.panel_scroe_rank.gameObject.SetActive(true);
        this.panel_scroe_rank.Init(player);
        this.panel_level_rank.gameObject.SetActive(false);
        this.panel_challenge_rank.gameObject.SetActive(false);
        this.m_type = type;
        this.m_rank = rank;
    }

    public void InitRankPlayerClass(RankPlayerClass player, Int32 rank, UIRankType type)
    {
        InitBase(player, rank);
        this.panel_level_rank.gameObject.SetActive(true);
        this.panel_level_rank.Init(player);
        this.panel_scroe_rank.gameObject.SetActive(false);
        this.panel_challenge_rank.gameObject.SetActive(false);
        this.m_type = type;
        this.m_rank = rank;
    }

    public void InitRankPlayerChallenge(RankPlayerChallenge player, Int32 rank, UIRankType type)
    {
        InitBase(player, rank);
        this.panel_challenge_rank.gameObject.SetActive(true);
        this.panel_challenge_rank.Init(player);
        this.panel_scroe_rank.gameObject.SetActive(false);
        this.panel_level_rank.gameObject.SetActive(false);
        this.m_type = type;
        this.m_rank = rank;
    }

    // 初始化所有排名，玩家姓名，玩家省份，自身等级排行榜中，添加玩家等级
    public void InitBase(RankPlayerBase player, Int32 rank)
    {
        // Ranks 1–3 get medal and podium background sprites and hide the number; any other rank
        // shows its number over the plain background.
        switch (rank)
        {
            case 1:
                this.text_rank.gameObject.SetActive(false);
                this.lbl_rank.gameObject.SetActive(true);
                this.lbl_rank.spriteName = "IQS_MainUI_Rank_Row_paihangjinguan_01";
                this.lbl_bg.spriteName = "IQS_MainUI_Rank_Row_paihangguanjunbj_2d_01";
                break;
            case 2:
                this.text_rank.gameObject.SetActive(false);
                this.lbl_rank.gameObject.SetActive(true);
                this.lbl_rank.spriteName = "IQS_MainUI_Rank_Row_paihangyinguan_01";
                this.lbl_bg.spriteName = "IQS_MainUI_Rank_Row_paihangyajunbj_2d_01";
                break;
            case 3:
                this.text_rank.gameObject.SetActive(false);
                this.lbl_rank.gameObject.SetActive(true);
                this.lbl_rank.spriteName = "IQS_MainUI_Rank_Row_paihangtongguan_01";
                this.lbl_bg.spriteName = "IQS_MainUI_Rank_Row_paihangjijunbj_2d_01";
                break;
            default:
                this.text_rank.gameObject.SetActive(true);
                this.text_rank.text = rank.ToString();
                this.lbl_rank.gameObject.SetActive(false);
                this.lbl_bg.spriteName = "IQS_MainUI_Rank_Row_paihangbj_2d_01";
                break;
        }

        // Names longer than six characters are cut to six plus an ellipsis, so a nine-character
        // name shows its first six followed by "…".
        if (player.Name.Length <= 6)
        {
            text_name.text = player.Name;
        }
        else
        {
            text_name.text = player.Name.Substring(0, 6) + "…";
        }
        
        this.lbl_icon.spriteName = LoginManager.Instance.return_icon_name(player.IconId);

        // The stored area is first mapped to a province id and then to that province's short
        // display name.
        this.lbl_area.text = LoginManager.Instance.return_province_short_name(LoginManager.Instance.return_provine_id(player.Area));

        Int32 id = LoginManager.Instance.return_sex_type_id(player.Sex);

        // Sex ids 1–3 select a sprite; other ids keep whatever sprite the row showed before.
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
        this.m_player = player;

        // The PK button is disabled on every row at init.
        this.button_pk.isEnabled = false;

        this.m_character_id = player.CharId;

    }

    public void OnClick()
    {
        // Other players are looked up on the server by character id; the local player gets the
        // ClickLocalPlayer event instead.
        if (!m_player.IsLocalPlayer)
        {
            RankMgr.Instance.server_request_player_data(this.m_character_id);
        }
        else
        {
            UIEventMgr.Instance.EventPool.Fire((Int32)UIEvent.ClickLocalPlayer);
        }
    }

    public void Pk()
    {
        // Category boards go through a challenge event that carries ensure in ChallengeAcceptArgs,
        // and the method returns without the lookup below.
        if (m_type.m_type == RankType.Class)
        {
            UIEventMgr.Instance.EventPool.Fire((Int32)UIEvent.ChallengeToClassPlayer, new ChallengeAcceptArgs(ensure, null));
            return;
        }

        if (!m_player.IsLocalPlayer)
        {
            RankMgr.Instance.server_request_player_data(this.m_character_id);
        }
        else
        {
            UIEventMgr.Instance.EventPool.Fire((Int32)UIEvent.ClickLocalPlayer);
        }
    }

    public void ensure()
    {
        // m_rank - 1 turns the displayed rank into a zero-based position, so rank 1 sends 0.
        GameCenterAI.Instance.challenge_to_player(m_type.m_type, m_type.m_id, m_rank - 1);
    }
}

/// <summary>
/// 周排行榜
/// </summary>

public class UIScoreRank : MonoBehaviour
{
    public UILabel score;

    public void Init(RankPlayerWeekly player)
    {
        // Appends 分 to the score, so a score of 120 shows "120分".
        score.text = player.Score.ToString() + "分";
    }
}
