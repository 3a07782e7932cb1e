using System;
using System.Collections.Generic;
using Common;
using GameCenter.Hfsm;
using UnityEngine;
using Xunit;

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

    static UIRankClassItem BoardButton(UIChooseRank chooser, RankType type)
    {
        foreach (UIRankClassItem item in chooser.m_grid.GetComponentsInChildren<UIRankClassItem>())
            if (item.m_type.m_type == type)
                return item;
        throw new InvalidOperationException("no button for " + type);
    }

    /// <summary>The lobby's rank button, then the chooser's total board button: the board asks the
    /// server and shows its rows.</summary>
    static UIPlayerRank OpenTotalBoard()
    {
        UIChooseRank chooser = ChooserScreen();
        UIPlayerRank board = BoardScreen();
        GameWorld.Frames(1);
        // As the lobby's rank button (UIMainMenu.ShowRank) fires it.
        Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventId.ShowRankSelect);
        Assert.True(chooser.gameObject.activeSelf);
        BoardButton(chooser, RankType.Total).OnClick();
        Assert.True(board.gameObject.activeSelf);
        GameWorld.RunUntil(() => board.m_items[0].gameObject.activeSelf, "the total board's rows");
        return board;
    }

    static UIRankItem Row(UIPlayerRank board, string name)
    {
        return board.m_items.Find(x => x.gameObject.activeSelf && x.text_name.text == name);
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
        UIPlayerRank board = OpenTotalBoard();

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
        UIPlayerRank board = OpenTotalBoard();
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
    }
}
