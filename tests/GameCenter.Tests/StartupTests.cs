/*
 * Tests the startup path from a fresh boot to the lobby or the player-info input, and the message
 * boxes shown when one of its steps fails. Each failure test sets up the failing server, waits for
 * the box and its exact text, then clears the fault and clicks the box to retry. The server state
 * changed for a test is put back in a finally block so later tests in the shared collection start
 * from a working server. Two further tests check that the CSV table loader reads a row ending in a
 * comma, and that a second NetManager connect made while the first is still pending reaches the
 * server without raising a disconnect.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Common;
using GameCenter.Hfsm;
using Net;
using NetMessage;
using UnityEngine;
using Xunit;

[Collection("GameSingletons")]
public class StartupTests
{
    [Fact]
    public void NewDeviceWaitsForItsProfileAndANamedPlayerReachesTheLobby()
    {
        StandIn.GameServer server = GameSession.StartServer();
        GameSession.Boot("startup-new");
        GameSession.RunUntilState<s_InputPlayerInfo>();
        // The question bank table is already loaded when the boot stops at the player-info input.
        Assert.NotNull(RuntimeTables.Instance.getTable("question_bank"));
        // A new device has an empty name, which is why its boot stops before the lobby.
        Assert.Equal("", LocalPlayer.Instance.Name);

        lock (server.Game)
            server.Game.FindOrCreate("startup-named").Nickname = "老王";
        GameSession.Boot("startup-named");
        GameSession.RunUntilState<s_InGameCenter>();
        Assert.Equal("老王", LocalPlayer.Instance.Name);
    }

    // The message box, as the scene holds it across level loads.
    static UIPopSystemInfo MessageBox()
    {
        UIPopSystemInfo box = GameWorld.BuildScreen<UIPopSystemInfo>();
        // Kept across level loads, so the same box object can be watched while the startup states
        // load other levels.
        UnityEngine.Object.DontDestroyOnLoad(box.gameObject);
        GameWorld.Frames(1);
        return box;
    }

    static void RunUntilShown(UIPopSystemInfo box, string text)
    {
        // Waits for the box to be shown and for the exact text, since the same box shows the text
        // of each failure.
        GameWorld.RunUntil(() => box.gameObject.activeSelf && box.m_text.text == text, "box: " + text);
    }

    [Fact]
    public void UnreachableWebServerShowsTheUpdateBoxWhoseRetryRunsTheUpdateAgain()
    {
        GameSession.StartServer();
        // Started and then stopped, so the web server is unreachable during the boot; the finally
        // block starts it again for later tests.
        GameSession.StopServer();
        try
        {
            GameSession.Boot("startup-unreachable");
            UIPopSystemInfo box = MessageBox();
            RunUntilShown(box, "无法下载更新，请点击重试");
            Assert.True(GameSession.InState<s_DownloadBegin>());

            // An update started again from the result callback reports its own result.
            bool reported = false;
            UpdateModule.Instance.start(delegate(bool success, NetError error)
            {
                // The second update is started from inside the first one's result callback, and
                // only its own result sets the flag.
                UpdateModule.Instance.start(delegate(bool again, NetError error_again) { reported = true; }, null, null);
            }, null, null);
            GameWorld.RunUntil(() => reported, "the second update's result");

            GameSession.StartServer();
            // The server is running again before the click, so the retried update gets through and
            // the boot goes on.
            box.OnClick();
            GameSession.RunUntilState<s_InputPlayerInfo>();
        }
        finally
        {
            GameSession.StartServer();
        }
    }

    [Fact]
    public void MaintenanceBoxRetriesAndARefusedClientVersionKeepsItsBoxUp()
    {
        StandIn.GameServer server = GameSession.StartServer();
        // Saved so the finally block can restore it.
        string client_version = server.ClientVersion;
        try
        {
            server.Maintain = true;
            GameSession.Boot("startup-maintain");
            UIPopSystemInfo box = MessageBox();
            RunUntilShown(box, "系统正在维护中，请稍后再试");
            server.Maintain = false;
            box.OnClick();
            GameSession.RunUntilState<s_InputPlayerInfo>();

            // A server version above the client's makes the client refuse to go on.
            server.ClientVersion = "9.9.9";
            GameSession.Boot("startup-old-client");
            box = MessageBox();
            RunUntilShown(box, "客户端版本已更新，请从AppStore下载新版本");
            box.OnClick();
            GameWorld.Frames(10);
            // After ten frames the box is still up and the state unchanged: the retry click does
            // not get past a refused client version.
            Assert.True(box.gameObject.activeSelf);
            Assert.True(GameSession.InState<s_DownloadBegin>());
        }
        finally
        {
            server.Maintain = false;
            server.ClientVersion = client_version;
        }
    }

    [Fact]
    public void RefusedWebLoginShowsTheLoginBoxWhoseRetryLogsIn()
    {
        StandIn.GameServer server = GameSession.StartServer();
        StandIn.Account account;
        lock (server.Game)
        {
            account = server.Game.FindOrCreate("startup-disabled");
            // A disabled account makes the web login refuse, which shows the login box.
            account.Disabled = true;
        }
        try
        {
            GameSession.Boot("startup-disabled");
            UIPopSystemInfo box = MessageBox();
            RunUntilShown(box, "登录失败，请点击重试");
            Assert.True(GameSession.InState<s_LoginBegin>());

            lock (server.Game)
                account.Disabled = false;
            box.OnClick();
            GameSession.RunUntilState<s_InputPlayerInfo>();
        }
        finally
        {
            lock (server.Game)
                account.Disabled = false;
        }
    }

    [Fact]
    public void GameErrorFromTheGateShowsTheNetBoxWhoseRetryLogsInAgain()
    {
        StandIn.GameServer server = GameSession.StartServer();
        StandIn.Account account;
        lock (server.Game)
            account = server.Game.FindOrCreate("startup-gate-error");
        // Disabled once the login server has let it in: the gate refuses with sc_game_error.
        NetEventHandler disable = delegate { lock (server.Game) account.Disabled = true; };
        NetManager net = Singleton<NetManager>.Instance;
        net.Register((int)sc_login.messageID.value, disable);
        try
        {
            GameSession.Boot("startup-gate-error");
            UIPopSystemInfo box = MessageBox();
            RunUntilShown(box, "无法连接服务器，请确认网络连接,点击重新发送");
            Assert.True(GameSession.InState<s_ServerDataError>());
            // The gate's refusal leaves the connection closed.
            Assert.False(net.isConnect());

            // Unregistered before the retry, so the next login answer does not disable the account
            // again.
            net.UnRegister((int)sc_login.messageID.value, disable);
            lock (server.Game)
                account.Disabled = false;
            box.OnClick();
            GameSession.RunUntilState<s_InputPlayerInfo>();
        }
        finally
        {
            net.UnRegister((int)sc_login.messageID.value, disable);
            lock (server.Game)
                account.Disabled = false;
        }
    }

    [Fact]
    public void ATableRowWithATrailingCommaIsRead()
    {
        // A fresh folder per run, so files from an earlier run can't be read by mistake.
        string dir = Path.Combine(Path.GetTempPath(), "gamecenter-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(dir, "Assets/Resources/CSVTables"));
        // Three lines come before the one data row, "7,press,", whose trailing comma must not stop
        // it being read as the record 7 and "press".
        File.WriteAllText(Path.Combine(dir, "Assets/Resources/CSVTables/Rows.csv"), "int,str\nid,name\nid,name\n7,press,\n");
        string cwd = Directory.GetCurrentDirectory();
        // The CSV file sits under Assets/Resources/CSVTables in the folder made above, so the
        // loader is run with that folder as the working directory; the old directory is restored
        // in finally.
        Directory.SetCurrentDirectory(dir);
        try
        {
            CSVFileLoader csv = new CSVFileLoader();
            Assert.True(csv.OpenCSVFile("Rows"));
            Assert.Equal(1, csv.m_totalRecordNum);
            Assert.Equal(7, csv.m_sheetField[0].iValue);
            Assert.Equal("press", csv.m_sheetField[1].sValue);
        }
        finally
        {
            Directory.SetCurrentDirectory(cwd);
        }
    }

    [Fact]
    public void AConnectStartedAgainWhileOneIsPendingConnectsWithoutADisconnect()
    {
        StandIn.GameServer server = GameSession.StartServer();
        GameSession.Boot("startup-connect-again");
        GameWorld.Frames(1);
        // A listener whose queue is full leaves the first connect pending.
        Socket full = new Socket(SocketType.Stream, ProtocolType.Tcp);
        full.Bind(new IPEndPoint(IPAddress.Loopback, 0));
        // A backlog of 0 and four connects fill the listener's queue, so a further connect stays
        // pending; the sleep gives those connects time to land.
        full.Listen(0);
        IPEndPoint busy = (IPEndPoint)full.LocalEndPoint;
        for (int i = 0; i < 4; i++)
            new Socket(SocketType.Stream, ProtocolType.Tcp).ConnectAsync(busy);
        System.Threading.Thread.Sleep(200);
        NetManager net = NetManager.Instance;
        int disconnects = 0;
        // Counts NetDisconnect messages; the test expects none while the pending connect is
        // replaced.
        NetEventHandler count = delegate(object msg) { disconnects++; };
        net.Register((int)NetDisconnect.messageID.value, count);
        try
        {
            // Connect returns true when the connect has started, even though this one stays
            // pending.
            Assert.True(net.Connect("127.0.0.1", busy.Port));
            System.Threading.Thread.Sleep(300);
            Assert.True(net.Connect("127.0.0.1", server.TcpPort));
            GameWorld.RunUntil(net.isConnect, "the second connect", 10);
            // The extra sleep and frames give a late failure of the first connect time to show up
            // as a disconnect.
            System.Threading.Thread.Sleep(300);
            GameWorld.Frames(3);
            Assert.True(net.isConnect());
            Assert.Equal(0, disconnects);
        }
        finally
        {
            net.UnRegister((int)NetDisconnect.messageID.value, count);
            // Closing the listener ends the pending connects made to it.
            full.Close();
        }
    }
}
