/*
 * Keeps the client's list of challenge notices received from the server. BattleAnnouncement
 * registers a handler for pushed sc_challenge_notice messages once in init. Both pushed messages
 * and the items of an sc_notice_init go through read_one_challenge_note_from_server, which picks
 * the notice class from challenge_notice_type, appends the notice to notice_list and lets it fill
 * itself. ChallengeNotice reads the shared notice fields and the other player's id, name and icon
 * into a NoticePlayer, and ChallengeResultNotice adds a reward flag. An init message replaces the
 * whole list, while pushes only append to it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Common;
using NetMessage;
using Net;

/// <summary>
/// Holds the fields common to every notice; each subclass sets m_type in its constructor and fills
/// the rest in read_from_server.
/// </summary>
public abstract class NoticeBase
{
    protected int notice_id;
    protected BattleNoticeType m_type;
    protected string m_title;
    protected string m_text;
    protected DateTime m_date;

    public abstract void read_from_server(sc_challenge_notice msg);

    protected NoticeBase()
    {

    }

    public int NoticeId
    {
        get
        {
            return notice_id;
        }
    }

    public BattleNoticeType Type
    {
        get
        {
            return m_type;
        }
    }

    public string Title
    {
        get
        {
            return m_title;
        }
        set
        {
            m_title = value;
        }
    }

    public string Text
    {
        get
        {
            return m_text;
        }
    }

    public DateTime Date
    {
        get
        {
            return m_date;
        }
    }
}

public class NoticePlayer
{
    private int m_char_id;
    private string m_name;
    private int m_icon_id;
    private string m_icon_name;

    public NoticePlayer()
    {

    }

    public int CharId
    {
        get
        {
            return m_char_id;
        }
    }

    public string Name
    {
        get
        {
            return m_name;
        }
    }

    public int IconId
    {
        get
        {
            return m_icon_id;
        }
    }

    public string IconName
    {
        get
        {
            return m_icon_name;
        }
    }

    public void read_from_server(sc_challenge_notice msg, bool is_attacker)
    {
        // 对方是挑战者，所以不是 ---> 自己是挑战者
        m_char_id = msg.another_id;
        m_name = msg.another_nickname;
        m_icon_id = msg.another_icon_id;
        // Looked up after m_icon_id is assigned, because the GlobalTable lookup takes that id.
        m_icon_name = Singleton<GlobalTable>.Instance.get_icon_name(m_icon_id);

    }
}

//战报和昭示-挑战
public class ChallengeNotice : NoticeBase
{
    protected BattleNoticeState m_state;
    protected int m_first_class_id;
    protected NoticePlayer m_attacker = new NoticePlayer();

    public ChallengeNotice()
    {
        m_type = BattleNoticeType.Challenge;
    }

    public BattleNoticeState State
    {
        get
        {
            return m_state;
        }
        set
        {
            m_state = value;
        }
    }

    public int FirstClassId
    {
        get
        {
            return m_first_class_id;
        }
    }

    public NoticePlayer Attacker
    {
        get
        {
            return m_attacker;
        }
    }

    /// <summary>
    /// Takes id, state, title, text and time from the nested msg.notice, then the challenge class
    /// and the other player from the top-level message; the server time is converted with
    /// Utility.to_client_date.
    /// </summary>
    public override void read_from_server(sc_challenge_notice msg)
    {
        notice_id = msg.notice.notice_id;
        // The server's integer state is cast straight to BattleNoticeState, so both sides must
        // share its numbering.
        m_state = (BattleNoticeState)msg.notice.notice_state;
        m_title = msg.notice.title;

        m_text = msg.notice.context;
        m_date = Utility.to_client_date(msg.notice.time);

        m_first_class_id = msg.main_class_id;
        m_attacker.read_from_server(msg, true);
    }
}

//战报和昭示-挑战结果
public class ChallengeResultNotice : ChallengeNotice
{
    private bool m_has_get_reward;

    public ChallengeResultNotice()
    {
        m_type = BattleNoticeType.ChallengeResult;
    }

    public bool HasGetReward
    {
        get
        {
            return m_has_get_reward;
        }
        set
        {
            m_has_get_reward = value;
        }
    }

    /// <summary>
    /// Runs the ChallengeNotice read first so the shared fields and the other player are filled,
    /// then adds the reward flag.
    /// </summary>
    public override void read_from_server(sc_challenge_notice msg)
    {
        base.read_from_server(msg);

        // Any positive can_get_bonous sets the flag; zero or a negative value clears it.
        m_has_get_reward = (msg.can_get_bonous > 0) ? true : false;
    }
}

/// <summary>
/// Singleton owning notice_list; NoticeList hands out the list itself, so callers holding it see
/// later appends and clears.
/// </summary>
public class BattleAnnouncement : Singleton<BattleAnnouncement>
{
    private List<NoticeBase> notice_list = new List<NoticeBase>();
    private bool m_registered = false;

    public List<NoticeBase> NoticeList
    {
        get
        {
            return notice_list;
        }
        set
        {
            notice_list = value;
        }
    }

    private void ChallengeNoticeHandler(object obj)
    {
        Debug.LogWarning("----------- ChallengeNoticeHandler");

        // The net layer delivers an object; the cast relies on this protocol id carrying only
        // sc_challenge_notice.
        sc_challenge_notice msg = (sc_challenge_notice)obj;

        read_one_challenge_note_from_server(msg);
    }

    // 初始化
    public bool init()
    {
        // The handler is registered once: a later init (a new GameCenterNet) would add each
        // pushed notice twice.
        if (m_registered)
        {
            return true;
        }
        Singleton<NetManager>.Instance.Register(
            (ushort)ePROTOCAL.PROTOBUF_SC_CHALLENGE_NOTICE, ChallengeNoticeHandler);
        m_registered = true;

        return true;
    }

    // 从服务端读取挑战战报
    public void read_one_challenge_note_from_server(sc_challenge_notice msg)
    {

        // challenge_notice_type selects the class: a value equal to
        // (int)BattleNoticeType.ChallengeResult yields a ChallengeResultNotice with its reward
        // flag, a value equal to (int)BattleNoticeType.Challenge a plain ChallengeNotice, and any
        // other value is logged and adds nothing.
        switch (msg.challenge_notice_type)
        {
            case (int)BattleNoticeType.Challenge:
                {
                    ChallengeNotice notice = new ChallengeNotice();
                    notice_list.Add(notice);
                    notice.read_from_server(msg);
                }
                break;
            case (int)BattleNoticeType.ChallengeResult:
                {
                    ChallengeResultNotice result_notice = new ChallengeResultNotice();
                    notice_list.Add(result_notice);
                    result_notice.read_from_server(msg);
                }
                break;
            default:
                {
                    Debug.LogError("invalid challenge notice type: " + msg.challenge_notice_type);
                }
                break;
        }
    }

    // 从服务端读取挑战战报初始化
    public void read_init_data_from_server(sc_notice_init msg)
    {
        // Clearing first makes the init message replace every notice pushed or loaded earlier
        // instead of adding to them.
        notice_list.Clear();

        foreach (sc_challenge_notice item in msg.notices)
        {
            read_one_challenge_note_from_server(item);
        }
    }

    public bool can_challenge_to_player(RankType rank_type, int first_class_id, int player_index)
    {
        return false;
    }

    public bool can_accept_challenge_from_player(RankType rank_type, int first_class_id, int player_index)
    {
        return false;
    }
}
