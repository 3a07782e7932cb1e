/*
 * Holds ranking lists received from the server. A RankList's RankType decides which RankPlayerBase
 * subclass create_player builds for each rank_player_info, and read_from_server replaces the
 * list's players in message order. Each player subclass copies the common identity fields, flags
 * the entry as the local player when its char_id equals LocalPlayer.Instance.CharacterId, and adds
 * its own ranking figures. RankListClass keeps one such list per first class, keyed by server
 * class id and built from the QuestionBank directory when it is constructed. RankPlayerDetail and
 * RankPlayerDetailClassInfo are plain data holders.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Common;
using NetMessage;
using Net;

public abstract class RankPlayerBase
{
    protected int m_char_id;
    protected int m_icon_id;
    protected string m_icon_name;
    protected string m_name;
    protected int m_sex;
    protected int m_area;
    /// <summary>
    /// read_from_server only ever sets this to true, so a false value depends on the entry being a
    /// fresh object, as create_player provides.
    /// </summary>
    protected bool m_is_local_player;

    public abstract void read_from_server(rank_player_info player_info);

    protected RankPlayerBase()
    {

    }

    public int CharId
    {
        get
        {
            return m_char_id;
        }
    }

    public int IconId
    {
        get
        {
            return m_icon_id;
        }
        set
        {
            m_icon_id = value;
        }
    }

    public string IconName
    {
        get
        {
            return m_icon_name;
        }
    }

    public string Name
    {
        get
        {
            return m_name;
        }
    }

    public int Sex
    {
        get
        {
            return m_sex;
        }
    }

    public int Area
    {
        get
        {
            return m_area;
        }
    }

    public bool IsLocalPlayer
    {
        get
        {
            return m_is_local_player;
        }
        set
        {
            m_is_local_player = value;
        }
    }
}

//所有类别的排行榜
public class RankPlayerTotal : RankPlayerBase
{
    private int m_total_level;
    private int m_total_exp;

    public RankPlayerTotal()
    {

    }

    public int TotalLevel
    {
        get
        {
            return m_total_level;
        }
        set
        {
            m_total_level = value;
        }
    }

    public int TotalExp
    {
        get
        {
            return m_total_exp;
        }
        set
        {
            m_total_exp = value;
        }
    }

    public override void read_from_server(rank_player_info msg)
    {
        m_char_id = msg.char_id;
        if (m_char_id == LocalPlayer.Instance.CharacterId)
        {
            m_is_local_player = true;
        }

        m_name = msg.nickname;
        m_icon_id = msg.icon_id;

        m_sex = msg.sex;
        m_area = msg.area;

        // Overall level and exp across all classes.
        m_total_level = msg.total_lv;
        m_total_exp = msg.total_exp;
    }
}

//本周积分
public class RankPlayerWeekly : RankPlayerBase
{
    private int m_score;

    public RankPlayerWeekly()
    {
        
    }

    public int Score
    {
        get
        {
            return m_score;
        }
        set
        {
            m_score = value;
        }
    }

    public override void read_from_server(rank_player_info msg)
    {
        m_char_id = msg.char_id;
        if (m_char_id == LocalPlayer.Instance.CharacterId)
        {
            m_is_local_player = true;
        }

        m_name = msg.nickname;
        m_icon_id = msg.icon_id;

        m_sex = msg.sex;
        m_area = msg.area;

        // This week's score.
        m_score = msg.score;
    }
}

//某个类别的排行榜
public class RankPlayerClass : RankPlayerBase
{
    private int m_level;
    private int m_exp;

    public RankPlayerClass()
    {

    }

    public int Level
    {
        get
        {
            return m_level;
        }
        set
        {
            m_level = value;
        }
    }

    public int Exp
    {
        get
        {
            return m_exp;
        }
        set
        {
            m_exp = value;
        }
    }

    public override void read_from_server(rank_player_info msg)
    {
        m_char_id = msg.char_id;
        if (m_char_id == LocalPlayer.Instance.CharacterId)
        {
            m_is_local_player = true;
        }

        m_name = msg.nickname;
        m_icon_id = msg.icon_id;

        m_sex = msg.sex;
        m_area = msg.area;

        // Level and exp within the one class this list ranks.
        m_level = msg.level;
        m_exp = msg.exp;
    }
}

//挑战连胜
public class RankPlayerChallenge : RankPlayerBase
{
    private int m_win_number;
    private int m_lose_number;
    private int m_tie_number;

    public RankPlayerChallenge()
    {

    }

    public int WinNumber
    {
        get
        {
            return m_win_number;
        }
        set
        {
            m_win_number = value;
        }
    }

    public int LoseNumber
    {
        get
        {
            return m_lose_number;
        }
        set
        {
            m_lose_number = value;
        }
    }

    public int TieNumber
    {
        get
        {
            return m_tie_number;
        }
        set
        {
            m_tie_number = value;
        }
    }

    public override void read_from_server(rank_player_info msg)
    {
        m_char_id = msg.char_id;
        if (m_char_id == LocalPlayer.Instance.CharacterId)
        {
            m_is_local_player = true;
        }

        m_name = msg.nickname;
        m_icon_id = msg.icon_id;

        m_sex = msg.sex;
        m_area = msg.area;

        // victory_num, lose_num and draw_num map to the win, lose and tie counts.
        m_win_number = msg.victory_num;
        m_lose_number = msg.lose_num;
        m_tie_number = msg.draw_num;
    }
}

//排行榜
public class RankList
{
    private RankType m_type;
    private int m_server_id = -1;
    private List<RankPlayerBase> m_rank_players = new List<RankPlayerBase>();
    /// <summary>
    /// Stays -1 until reset_start_time or the setter gives it a time.
    /// </summary>
    private float m_start_time = -1;

    public RankList(RankType type)
    {
        m_type = type;
    }

    public RankType Type
    {
        get
        {
            return m_type;
        }
        set
        {
            m_type = value;
        }
    }

    public List<RankPlayerBase> RankPlayers
    {
        get
        {
            return m_rank_players;
        }
        set
        {
            m_rank_players = value;
        }
    }

    public float StartTime
    {
        get
        {
            return m_start_time;
        }
        set
        {
            m_start_time = value;
        }
    }

    public void reset_start_time()
    {
        // Real seconds since startup, so pausing or scaling game time does not change it.
        m_start_time = Time.realtimeSinceStartup;
    }

    /// <summary>
    /// Picks the player subclass from m_type; m_type must be one of the four listed values, because
    /// any other leaves ret null.
    /// </summary>
    private RankPlayerBase create_player()
    {
        RankPlayerBase ret = null;
        switch (m_type)
        {
            case RankType.Total:
                {
                    ret = new RankPlayerTotal();
                }
                break;
            case RankType.Weekly:
                {
                    ret = new RankPlayerWeekly();
                }
                break;
            case RankType.Challenge:
                {
                    ret = new RankPlayerChallenge();
                }
                break;
            case RankType.Class:
                {
                    ret = new RankPlayerClass();
                }
                break;
        }
        return ret;
    }

    /// <summary>
    /// Replaces rather than merges: the list is cleared and rebuilt in message order, so an empty
    /// player_list leaves an empty ranking.
    /// </summary>
    public virtual void read_from_server(List<rank_player_info> player_list)
    {
        m_rank_players.Clear();
        foreach (rank_player_info item in player_list)
        {
            RankPlayerBase player = create_player();
            // Each entry is a new object, so the local player flag cannot carry over from an
            // earlier refresh.
            player.read_from_server(item);
            m_rank_players.Add(player);
        }
    }
}

/// <summary>
/// Keeps one RankList per first class; its own inherited list is filled only if the inherited
/// read_from_server overload is called.
/// </summary>
public class RankListClass : RankList
{
    private Dictionary<int, RankList> m_rank_dict = new Dictionary<int, RankList>();

    public RankListClass()
        : base(RankType.Class)
    {
        // QuestionBank.init must have run first, since QuestionDirectory is null until then; a
        // class id appearing twice would make Dictionary.Add throw.
        foreach (QuestionFirstClass item in Singleton<QuestionBank>.Instance.QuestionDirectory)
        {
            RankList rank = new RankList(RankType.Class);
            RankDict.Add(item.class_id(), rank);
        }
    }

    public Dictionary<int, RankList> RankDict
    {
        get
        {
            return m_rank_dict;
        }
        set
        {
            m_rank_dict = value;
        }
    }

    /// <summary>
    /// Routes one class's ranking to that class's list; an id not in the dictionary is ignored
    /// without a log.
    /// </summary>
    public void read_from_server(int first_class_id, List<rank_player_info> player_list)
    {
        if (!m_rank_dict.ContainsKey(first_class_id))
        {
            return;
        }

        m_rank_dict[first_class_id].read_from_server(player_list);
    }
}

public class RankPlayerDetailClassInfo
{
    public int first_class_id;
    public int level;
    public int exp;
}

/// <summary>
/// One player's detailed profile: identity, overall figures, and per-first-class level and exp in
/// class_info_list.
/// </summary>
public class RankPlayerDetail
{
    public int character_id;
    public string nick_name;
    public int icon_id;
    public int sex;
    public int area;

    public int level;
    public int weekly_score;
    public int win_num;
    public int lose_num;
    public int tie_num;

    public List<RankPlayerDetailClassInfo> class_info_list = new List<RankPlayerDetailClassInfo>();
}
