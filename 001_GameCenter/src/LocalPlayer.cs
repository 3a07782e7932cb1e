using System;
using System.Collections.Generic;
using Common;
using NetMessage;
using UnityEngine;

/// <summary>
/// The signed-in player. The ids come from sc_login, everything else from sc_character_info at
/// login (read_character_info, which also hands the exams, categories, buffs, used medal items and
/// confirmed receipts to their owners); the profile replies and the battle and exam summaries
/// change it afterwards. init must run after the tables are loaded (GameCenterAI.init_tables).
/// </summary>
public class LocalPlayer : Singleton<LocalPlayer>, IPlayer
{
    private player_title_up_table m_title_table;

    private uint m_account_id;
    private uint m_character_id;
    private string m_name = string.Empty;
    private int m_icon_id;
    private int m_level;                // 总等级
    private int m_total_exp;            // 总经验
    private int m_title_level;          // 称号等级，player_title_up表的level
    private int m_sex_id;               // 打包后的性别，见LoginManager
    private int m_location_id;          // 打包后的地区，见LoginManager
    private int m_gold_coin;            // 勋章
    private int m_weekly_score;         // 本周积分
    private int m_tili;                 // 体力
    private int m_tili_limit;           // 体力上限

    private List<Favorite> m_favorite_list = new List<Favorite>();

    public LocalPlayer()
    {

    }

    public void init()
    {
        m_title_table = (player_title_up_table)RuntimeTables.Instance.getTable("player_title_up");
    }

    #region 属性
    public uint AccountId
    {
        get { return m_account_id; }
        set { m_account_id = value; }
    }

    public uint CharacterId
    {
        get { return m_character_id; }
        set { m_character_id = value; }
    }

    /// <summary>
    /// Empty until the player has chosen a nickname; InputPlayerInfoAI asks for one then.
    /// </summary>
    public string Name
    {
        get { return m_name; }
        set { m_name = value; }
    }

    public int IconId
    {
        get { return m_icon_id; }
        set { m_icon_id = value; }
    }

    public int Level
    {
        get { return m_level; }
        set { m_level = value; }
    }

    public string TitleName
    {
        get
        {
            player_title_table_data data = get_title_data(m_title_level);
            if (data == null)
            {
                return string.Empty;
            }
            return data.name;
        }
    }

    public bool IsLocalPlayer
    {
        get { return true; }
    }

    public int SexId
    {
        get { return m_sex_id; }
    }

    public int LocationId
    {
        get { return m_location_id; }
    }

    public int GoldCoin
    {
        get { return m_gold_coin; }
        set { m_gold_coin = value; }
    }

    public int WeeklyScore
    {
        get { return m_weekly_score; }
    }

    public int TiLi
    {
        get { return m_tili; }
        set { m_tili = value; }
    }

    public int TiLi_Limit
    {
        get { return m_tili_limit; }
        set { m_tili_limit = value; }
    }

    /// <summary>
    /// The favourite categories in the server's order; UIChooseSecondClass indexes it by position.
    /// </summary>
    public List<Favorite> FavoriteList
    {
        get { return m_favorite_list; }
    }
    #endregion

    //------------------ From Server ---------------------------------

    /// <summary>
    /// Fills the player from the gate server's snapshot. Ids are those of sc_login and stay as
    /// they are.
    /// </summary>
    public void read_character_info(sc_character_info msg)
    {
        m_name = msg.character_name == null ? string.Empty : msg.character_name;
        m_level = msg.total_lv;
        m_total_exp = msg.total_exp;
        m_title_level = (int)msg.title_level;
        m_icon_id = msg.icon_id;
        m_sex_id = msg.sex;
        m_location_id = msg.area;
        m_gold_coin = (int)msg.coins;
        m_weekly_score = msg.weekly_score;

        m_tili = msg.vigour;
        // An unset limit (0 is not sent) falls back to the table's.
        m_tili_limit = (0 < msg.vigour_limit) ? msg.vigour_limit : Singleton<GlobalTable>.Instance.get_tili_limit();

        read_favorite_list(msg.favourate_subclasses);

        // 各分类的等级与经验
        Singleton<QuestionBank>.Instance.read_from_server(msg);
        // 考试进度
        Singleton<Examiner>.Instance.read_exam_info(msg);
        // 道具效果
        Singleton<ShopMgr>.Instance.read_buff_list_from_server(msg.bufs);
        // 已兑换的勋章物品
        Singleton<MedalExchageMgr>.Instance.read_from_server(msg.medal_exchanged_ids);

        // Receipts the server has already confirmed need not be sent again.
        foreach (int unique_id in msg.verifyed_receipt)
        {
            LocalPref.remove_receipt(unique_id);
        }

        // The refill countdown goes on from where the server left it.
        if (null != goTiLiRefresh.Instance)
        {
            goTiLiRefresh.Instance.start(msg.next_req_vigour_time);
        }
    }

    private void read_favorite_list(List<sc_character_info.FavouriteSubclass> list)
    {
        m_favorite_list.Clear();
        foreach (sc_character_info.FavouriteSubclass item in list)
        {
            m_favorite_list.Add(new Favorite(item.main_class, item.subclass));
        }
    }

    /// <summary>
    /// A new player's profile, after the server accepted it (InputPlayerInfoAI).
    /// </summary>
    public void update_character_info_by_input(PlayerInfoData data)
    {
        m_name = data.name;
        m_icon_id = data.icon_id;
        m_sex_id = data.sex_id;
        m_location_id = data.location_id;
    }

    /// <summary>
    /// A changed profile, after the server accepted it (ResetPlayerInfo).
    /// </summary>
    public void reset_character_info(ResetPlayerData data)
    {
        m_icon_id = data.icon_id;
        m_sex_id = data.sex_id;
        m_location_id = data.location_id;
    }

    /// <summary>
    /// Takes the server's result of a normal round: the category's level and exp, total level and
    /// exp, weekly score, medals and favourites, and fills BattleSummary for the result screens.
    /// A result the server rejected changes nothing and counts as lost.
    /// </summary>
    public void on_battle_summary_from_server(sc_summary_response msg, bool is_server_reject)
    {
        BattleSummary summary = Singleton<BattleSummary>.Instance;
        summary.IsServerAuthorizeFail = is_server_reject;
        summary.FirstClassID = msg.main_class;
        summary.SecondClassID = msg.subcalss;

        if (is_server_reject)
        {
            summary.Win = false;
            return;
        }

        int old_level = 0;
        int old_exp = 0;
        Singleton<QuestionBank>.Instance.update_subclass_level_and_score(msg.main_class, msg.level, msg.exp, ref old_level, ref old_exp);

        summary.Win = 0 < msg.result;
        summary.OldLevel = old_level;
        summary.OldExp = old_exp;
        summary.NewLevel = msg.level;
        summary.NewExp = msg.exp;
        summary.Score = msg.score;
        summary.UsedTime = msg.used_time;
        summary.CorrectNum = msg.correct_num;
        summary.OldMedal = m_gold_coin;
        summary.NewMedal = msg.cur_medal;
        summary.Coins = msg.cur_medal;

        m_gold_coin = msg.cur_medal;
        m_level = msg.total_level;
        m_total_exp = msg.total_exp;
        m_weekly_score = msg.weekly_score;
        update_title_level();

        m_favorite_list.Clear();
        foreach (sc_summary_response.FavouriteSubclass item in msg.favourate_subclasses)
        {
            m_favorite_list.Add(new Favorite(item.main_class, item.subclass));
        }
    }

    /// <summary>
    /// Takes the server's result of an exam: medals, and the round's figures for the result
    /// screens (s_SendBattleResult has set Win and the rejection already).
    /// </summary>
    public void on_exam_summary_from_server(sc_exam_summary msg)
    {
        BattleSummary summary = Singleton<BattleSummary>.Instance;
        if (!msg.result)
        {
            return;
        }

        summary.Score = msg.score;
        summary.UsedTime = msg.used_time;
        summary.CorrectNum = msg.correct_num;
        summary.OldMedal = m_gold_coin;
        summary.NewMedal = msg.cur_medal;
        summary.Coins = msg.cur_medal;

        m_gold_coin = msg.cur_medal;
    }

    //------------------ 称号 ---------------------------------

    private player_title_table_data get_title_data(int title_level)
    {
        if (m_title_table == null)
        {
            return null;
        }
        return m_title_table.getData(title_level);
    }

    /// <summary>
    /// The highest title whose required level and exp the player has reached; the title never
    /// drops below the one held.
    /// </summary>
    private void update_title_level()
    {
        if (m_title_table == null)
        {
            return;
        }

        foreach (KeyValuePair<int, CSVTableData> kv in m_title_table.getDataAll())
        {
            player_title_table_data data = (player_title_table_data)kv.Value;
            if (data.level > m_title_level
                && m_level >= data.required_level
                && m_total_exp >= data.required_score)
            {
                m_title_level = data.level;
            }
        }
    }
}
