using Common;
using GameCenter.Hfsm;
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
        Assert.NotNull(RuntimeTables.Instance.getTable("question_bank"));
        Assert.Equal("", LocalPlayer.Instance.Name);

        lock (server.Game)
            server.Game.FindOrCreate("startup-named").Nickname = "老王";
        GameSession.Boot("startup-named");
        GameSession.RunUntilState<s_InGameCenter>();
        Assert.Equal("老王", LocalPlayer.Instance.Name);
    }
}
