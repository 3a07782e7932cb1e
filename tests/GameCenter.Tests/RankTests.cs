using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using Common;
using GameCenter.Hfsm;
using NetMessage;
using UnityEngine;
using Xunit;

/// <summary>A round played through the battle tests' screens and answers.</summary>
static class Round
{
    /// <summary>The question screen and what a round shows besides it.</summary>
    public static UIQA2 Screens()
    {
        UIQA2 qa = BattleTests.BuildQA();
        BattleTests.BuildRoundScreens();
        return qa;
    }

    /// <summary>From its start back to the lobby, every question answered right.</summary>
    public static void Play(UIQA2 qa, Action start)
    {
        BattleTests.Round(qa, start, i => true);
    }
}

/// <summary>A second player's device: a raw connection to the stand-in gate, logged in the way the
/// game logs in (cs_login, then cs_login_gate), that sends requests and reads what comes back.</summary>
sealed class Peer : IDisposable
{
    readonly StandIn.Session m_session;
    readonly List<object> m_received = new List<object>();

    public Peer(string device)
    {
        TcpClient client = new TcpClient("127.0.0.1", GameSession.Server.TcpPort);
        client.ReceiveTimeout = 20000;
        m_session = new StandIn.Session(client);
        cs_login login = new cs_login();
        login.IMEI = Encoding.UTF8.GetBytes(device);
        login.client_version = GameSession.Server.ServerVersion;
        sc_login reply = Ask<sc_login>(login);
        cs_login_gate gate = new cs_login_gate();
        gate.account_id = reply.account_id;
        gate.character_id = reply.character_id;
        gate.login_code = reply.login_code;
        Ask<sc_character_info_ready>(gate);
    }

    public T Ask<T>(object request)
    {
        m_session.Send(request);
        return Wait<T>();
    }

    /// <summary>The next message of the type, kept or read now; the others read meanwhile are kept.</summary>
    public T Wait<T>()
    {
        object found = m_received.Find(x => x is T);
        while (found == null)
        {
            ushort id;
            byte[] body;
            Assert.True(m_session.Receive(out id, out body), "the gate closed the connection");
            object msg = StandIn.Wire.Read(StandIn.Wire.TypeOf(id), body);
            if (msg is T)
                return (T)msg;
            m_received.Add(msg);
        }
        m_received.Remove(found);
        return (T)found;
    }

    /// <summary>Challenges the character in the first class and plays the round: every question
    /// answered wrong, so the challenge scores nothing.</summary>
    public void Challenge(uint character_id, int first_class)
    {
        cs_challenge_request request = new cs_challenge_request();
        request.main_class = first_class;
        request.battle_chac_id = (int)character_id;
        sc_challenge_response questions = Ask<sc_challenge_response>(request);
        Assert.Equal(0, questions.result);
        cs_challenge_challenger_summary summary = new cs_challenge_challenger_summary();
        summary.main_class = first_class;
        foreach (question_info q in questions.questions)
        {
            question_info answer = new question_info();
            answer.question_id = q.question_id;
            summary.answers.Add(answer);
        }
        Assert.True(Ask<sc_challenge_challenger_summary>(summary).result);
    }

    public void Dispose()
    {
        m_session.Close();
    }
}

[Collection("GameSingletons")]
public class RankTests
{
    /// <summary>An account in the server's store with a name and a total exp.</summary>
    static StandIn.Account Player(string device, string name, int total_exp)
    {
        StandIn.Game game = GameSession.Server.Game;
        lock (game)
        {
            StandIn.Account a = game.FindOrCreate(device);
            a.Nickname = name;
            a.TotalExp = total_exp;
            return a;
        }
    }

    /// <summary>The lobby for a named device, with the lobby scene's UI camera (input is blocked on it).</summary>
    static void Lobby(string device)
    {
        GameSession.Boot(device);
        GameSession.RunUntilState<s_InGameCenter>();
        new GameObject("UICamera").AddComponent<UICamera>();
    }

    /// <summary>The board screen with its row factory, as the scene wires them: the factory makes
    /// its rows from a row prefab under the screen's table.</summary>
    static UIPlayerRank BoardScreen()
    {
        UIRankItem row = GameWorld.BuildScreen<UIRankItem>();
        Engine.MakePrefab(row.gameObject);
        UIPlayerRank board = GameWorld.BuildScreen<UIPlayerRank>(("m_items", 0));
        board.factory.prefab = row;
        board.factory.table = board.table;
        return board;
    }

    /// <summary>The board chooser, with its page prefab that makes the board buttons.</summary>
    static UIChooseRank ChooserScreen()
    {
        UIRankClassContainer page = GameWorld.BuildScreen<UIRankClassContainer>();
        page.gameObject.AddComponent<UIGridCenter>();
        Engine.MakePrefab(page.gameObject);
        UIChooseRank chooser = GameWorld.BuildScreen<UIChooseRank>();
        chooser.prefab = page;
        // a page dot for each page of boards
        for (int i = chooser.points.toggles.Count; i < 4; i++)
            chooser.points.toggles.Add(new GameObject("toggle" + i).AddComponent<UIToggle>());
        return chooser;
    }

    /// <summary>The lobby's rank button, then the chooser's button of the board: the board asks the
    /// server and shows its rows.</summary>
    static UIPlayerRank OpenBoard(RankType type, int first_class_id)
    {
        UIChooseRank chooser = ChooserScreen();
        UIPlayerRank board = BoardScreen();
        GameWorld.Frames(1);
        // As the lobby's rank button (UIMainMenu.ShowRank) fires it.
        Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventId.ShowRankSelect);
        Assert.True(chooser.gameObject.activeSelf);
        foreach (UIRankClassItem item in chooser.m_grid.GetComponentsInChildren<UIRankClassItem>())
            if (item.m_type.m_type == type && item.m_type.m_id == first_class_id)
                item.OnClick();
        Assert.True(board.gameObject.activeSelf);
        GameWorld.RunUntil(() => board.m_items[0].gameObject.activeSelf, "the board's rows");
        return board;
    }

    static UIRankItem Row(UIPlayerRank board, string name)
    {
        return board.m_items.Find(x => x.gameObject.activeSelf && x.text_name.text == name);
    }

    /// <summary>A class board row's pk button: it asks first, and the box's OK is the row's ensure.</summary>
    static void Challenge(UIRankItem row)
    {
        ChallengeAcceptArgs asked = null;
        EventHandler<ChallengeAcceptArgs> box = delegate(object sender, ChallengeAcceptArgs args) { asked = args; };
        Singleton<UIEventMgr>.Instance.EventPool.Subscribe<ChallengeAcceptArgs>(UIEvent.ChallengeToClassPlayer, box);
        row.Pk();
        Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<ChallengeAcceptArgs>(UIEvent.ChallengeToClassPlayer, box);
        asked.Ensure();
    }

    [Fact]
    public void BoardShowsTheServersOrderAndIsRefreshedAfterTheInterval()
    {
        GameSession.StartServer();
        Player("rank-board-a", "甲", 900300);
        StandIn.Account b = Player("rank-board-b", "乙", 900200);
        Player("rank-board-c", "丙", 900100);
        Player("rank-board-me", "我", 900050);
        Lobby("rank-board-me");
        UIPlayerRank board = OpenBoard(RankType.Total, 0);

        string[] names = { "甲", "乙", "丙", "我" };
        for (int i = 0; i < names.Length; i++)
            Assert.Equal(names[i], board.m_items[i].text_name.text);
        Assert.Equal("900300分", board.m_items[0].panel_level_rank.text_score.text);
        Assert.Equal("4", board.text_rank.text);
        Assert.Equal("我", board.text_name.text);

        // Back to the chooser and into the same board again before the interval is over: nothing
        // is asked; once the GlobalTable interval has passed, the board asks again and shows the
        // new order.
        board.Return();
        Singleton<UIEventMgr>.Instance.EventPool.Fire((int)UIEvent.ShowPlayerRank, new ShowPlayerRankArgs(new UIRankType(RankType.Total, 0)));
        lock (GameSession.Server.Game)
            b.TotalExp = 900400;
        RankMgr.Instance.get_rank_list(RankType.Total).StartTime -= Singleton<GlobalTable>.Instance.get_rank_refresh_interval();
        GameWorld.RunUntil(() => board.m_items[0].text_name.text == "乙", "the refreshed board");
        Assert.Equal("甲", board.m_items[1].text_name.text);
    }

    [Fact]
    public void ARowOpensThePlayersDetailsAndTheOwnRowTheLocalPlayer()
    {
        GameSession.StartServer();
        StandIn.Account a = Player("rank-detail-a", "子", 800300);
        lock (GameSession.Server.Game)
        {
            a.ClassExp[2] = 300;
            a.ClassExp[1] = 1000;
            a.Victories = 2;
        }
        Player("rank-detail-me", "丑", 800200);
        Lobby("rank-detail-me");
        UIPlayerInfo info = GameWorld.BuildScreen<UIPlayerInfo>();
        Engine.MakePrefab(info.prefab.gameObject);
        UIPlayerRank board = OpenBoard(RankType.Total, 0);
        Assert.False(info.gameObject.activeSelf);

        Row(board, "子").OnClick();
        Assert.False(UICamera.eventHandler.useTouch);
        GameWorld.RunUntil(() => info.gameObject.activeSelf, "the player's details");
        Assert.True(UICamera.eventHandler.useTouch);
        Assert.Equal("子", info.text_name.text);
        List<UIPlayerInfoItem> rows = new List<UIPlayerInfoItem>(info.m_table.GetComponentsInChildren<UIPlayerInfoItem>());
        Assert.Equal("历史", rows[0].text_name.text);
        Assert.Equal("Lv.5", rows[0].text_lv.text);
        Assert.Equal("地理", rows[1].text_name.text);
        Assert.Equal("Lv.3", rows[1].text_lv.text);

        info.Hide();
        Row(board, "丑").OnClick();
        Assert.True(info.gameObject.activeSelf);
        Assert.Equal("丑", info.text_name.text);
        Assert.Equal(LocalPlayer.Instance.TitleName, info.text_title1.text);

        // Another player's details after that keep no title of the local player's.
        Assert.NotEqual("", info.text_title1.text);
        info.Hide();
        Row(board, "子").OnClick();
        GameWorld.RunUntil(() => info.gameObject.activeSelf, "the player's details again");
        Assert.Equal("", info.text_title1.text);
    }

    [Fact]
    public void ChallengesWaitingAtLoginAreAbandonedAndAccepted()
    {
        GameSession.StartServer();
        StandIn.Account me = Player("rank-recv-me", "寅", 0);
        Player("rank-recv-peer", "卯", 0);

        using (Peer peer = new Peer("rank-recv-peer"))
        {
            peer.Challenge(me.CharacterId, 1);
            peer.Challenge(me.CharacterId, 2);
            // Both come with the character info, at every login.
            for (int i = 0; i < 3; i++)
            {
                Lobby("rank-recv-me");
                Assert.Equal(2, Singleton<BattleAnnouncement>.Instance.NoticeList.Count);
            }
            List<NoticeBase> list = Singleton<BattleAnnouncement>.Instance.NoticeList;
            UIChallengeNotice notices = GameWorld.BuildScreen<UIChallengeNotice>(("m_items", 3));
            UIQA2 qa = Round.Screens();
            GameWorld.Frames(1);
            notices.Refresh();
            Assert.Equal("卯", notices.m_items[0].text_name.text);
            Assert.Equal("历史", notices.m_items[0].text_class.text);
            Assert.Equal("地理", notices.m_items[1].text_class.text);
            Assert.False(notices.m_items[2].gameObject.activeSelf);

            // The second is abandoned: the challenger hears of it and the notice can no longer be answered.
            notices.m_items[1].Abandon();
            GameWorld.RunUntil(() => ((ChallengeNotice)list[1]).State == BattleNoticeState.Abandon, "the challenge abandoned");
            GameSession.RunUntilState<s_InGameCenter>();
            Assert.Contains("放弃", peer.Wait<sc_challenge_notice>().notice.context);
            notices.Refresh();
            Assert.False(notices.m_items[1].button_accept.isEnabled);
            Assert.True(notices.m_items[0].button_accept.isEnabled);

            // The first is accepted and played: the player beats the challenger's empty answers.
            int medals = LocalPlayer.Instance.GoldCoin;
            Round.Play(qa, notices.m_items[0].Accept);
            Assert.True(Questions.Instance.data().TrueForAll(q => q.main_class() == 1));
            Assert.True(BattleSummary.Instance.Win);
            Assert.True(BattleSummary.Instance.Score > 0);
            Assert.Equal(medals + Singleton<GlobalTable>.Instance.variables().medal_reward, LocalPlayer.Instance.GoldCoin);
            Assert.Contains("你输了", peer.Wait<sc_challenge_notice>().notice.context);
            notices.Refresh();
            Assert.False(notices.m_items[0].button_accept.isEnabled);
        }
    }

    [Fact]
    public void AChallengeSentToAPlayerIsPlayedAndSettled()
    {
        GameSession.StartServer();
        StandIn.Account target = Player("rank-send-target", "辰", 0);
        lock (GameSession.Server.Game)
            target.ClassExp[1] = 700000;
        Player("rank-send-me", "巳", 0);
        Lobby("rank-send-me");
        UIQA2 qa = Round.Screens();
        UIChallengeNotice notices = GameWorld.BuildScreen<UIChallengeNotice>();
        UIChallengeResult result = GameWorld.BuildScreen<UIChallengeResult>();
        UIPlayerRank board = OpenBoard(RankType.Class, 1);

        using (Peer peer = new Peer("rank-send-target"))
        {
            Round.Play(qa, () => Challenge(Row(board, "辰")));
            Assert.True(Questions.Instance.data().TrueForAll(q => q.main_class() == 1));

            // The challenged player is told, answers every question wrong, and the challenge is settled.
            sc_challenge_notice notice = peer.Wait<sc_challenge_notice>();
            Assert.Equal("巳", notice.another_nickname);
            cs_accept_challenge_request accept = new cs_accept_challenge_request();
            accept.notice_id = notice.notice.notice_id;
            Assert.True(peer.Ask<sc_accept_challenge_response>(accept).result);
            cs_challenge_respondent_summary answers = new cs_challenge_respondent_summary();
            answers.notice_id = notice.notice.notice_id;
            answers.main_class = 1;
            Assert.False(peer.Ask<sc_challenge_respondent_summary>(answers).result);
        }

        // The outcome is pushed to the challenger: the row names the opponent and the class.
        List<NoticeBase> list = Singleton<BattleAnnouncement>.Instance.NoticeList;
        GameWorld.RunUntil(() => list.Count == 1, "the challenge's result");
        notices.Refresh();
        Assert.Contains("你赢了", notices.m_items[0].text_content.text);
        Assert.Equal("辰", notices.m_items[0].text_name.text);
        Assert.Equal("历史", notices.m_items[0].text_class.text);
        Assert.True(notices.m_items[0].button_result.gameObject.activeSelf);
        notices.m_items[0].ShowResult();
        Assert.True(result.gameObject.activeSelf);

        // The challenge board counts the win.
        board.Return();
        Singleton<UIEventMgr>.Instance.EventPool.Fire((int)UIEvent.ShowPlayerRank, new ShowPlayerRankArgs(new UIRankType(RankType.Challenge, 0)));
        GameWorld.RunUntil(() => Row(board, "巳") != null, "the challenge board");
        Assert.Equal("1", Row(board, "巳").panel_challenge_rank.text_win.text);
        Assert.Equal("1", Row(board, "辰").panel_challenge_rank.text_lose.text);
    }
}
