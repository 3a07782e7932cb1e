using System;
using System.IO;
using UnityEngine;

// Test helper: the stand-in servers in-process on free loopback ports, and the game started the
// way Start/ starts it. The game reads its web address once per process, so the web port, once
// taken, stays the same when a test stops and restarts the servers.
public static class GameSession
{
    static StandIn.GameServer s_server;
    static int s_web_port;

    public static StandIn.GameServer Server { get { return s_server; } }

    public static StandIn.GameServer StartServer()
    {
        if (s_server == null)
        {
            s_server = new StandIn.GameServer(s_web_port, 0, GameWorld.RepoRoot);
            s_server.Start();
            s_web_port = s_server.WebPort;
            Environment.SetEnvironmentVariable(LoginUrl.SETTING_NAME, s_server.WebRoot);
        }
        return s_server;
    }

    public static void StopServer()
    {
        if (s_server != null)
            s_server.Stop();
        s_server = null;
    }

    /// <summary>A fresh world with the game started for the device.</summary>
    public static void Boot(string device)
    {
        GameWorld.Reset();
        Program.Boot(Path.Combine(GameWorld.RepoRoot, "001_GameCenter"));
        Engine.DeviceUniqueIdentifier = device;
    }

    /// <summary>True while the state machine is in T, at any depth of its nested states.</summary>
    public static bool InState<T>()
    {
        if (GameCenterAI.Instance == null)
            return false;
        for (HFSM.State<GameCenterAI> s = GameCenterAI.Instance.GetCurState(); s != null; s = s.CurrentState)
            if (s is T)
                return true;
        return false;
    }

    public static void RunUntilState<T>(double seconds = 30)
    {
        GameWorld.RunUntil(InState<T>, typeof(T).Name, seconds);
    }
}
