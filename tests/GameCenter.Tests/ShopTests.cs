using System;
using Common;
using GameCenter.Hfsm;
using UnityEngine;
using Xunit;

[Collection("GameSingletons")]
public class ShopTests
{
    /// <summary>A player of the device with a nickname (so the login reaches the lobby) and stamina 1.</summary>
    static StandIn.Account Player(string device)
    {
        // StartServer is called by every test that uses Player, and all changes to the server's
        // accounts are made under this lock.
        StandIn.GameServer server = GameSession.StartServer();
        lock (server.Game)
        {
            StandIn.Account a = server.Game.FindOrCreate(device);
            a.Nickname = "店小二";
            a.Vigour = 1;
            // The stamp is set to now, so the stamina of 1 counts from the moment of the test.
            a.VigourStamp = DateTime.UtcNow;
            return a;
        }
    }

    static void Click(Component item)
    {
        // Calls the click delegate directly, as a tap would; invoking it throws if no handler has
        // been set on the item.
        UIEventListener.Get(item.gameObject).onClick(item.gameObject);
    }

    [Fact]
    public void BillingRefusesUnlessTheTestPaysThenTheServerFillsTheStamina()
    {
        Player("shop-buy");
        GameSession.Boot("shop-buy");
        GameSession.RunUntilState<s_InGameCenter>();
        UIPopSystemInfo box = GameWorld.BuildScreen<UIPopSystemInfo>();
        UITiLi tili = GameWorld.BuildScreen<UITiLi>();
        UIShop shop = GameWorld.BuildScreen<UIShop>(("uiitems", 4));
        // The item table is set to two columns before the first frame builds the grid.
        shop.itemTabel.columns = 2;
        GameWorld.Frames(1);

        // The stamina "+" opens the shop with the Shop table's items in disp_order.
        tili.AddTili();
        Assert.True(shop.isVisible());
        Assert.Equal("2元", shop.uiitems[0].price.text);
        // The first item has no time limit, so its time label stays empty, unlike the second
        // item's 24-hour offer.
        Assert.Equal("", shop.uiitems[0].time.text);
        Assert.Equal("6元", shop.uiitems[1].oldPrice.text);
        Assert.Equal("4元", shop.uiitems[1].newPrice.text);
        Assert.Equal("24小时", shop.uiitems[1].time.text);

        // Billing answers "not paid": nothing stored, sent or granted.
        Click(shop.uiitems[0]);
        Assert.Equal("“体力药水”购买失败", box.m_text.text);
        // A refused payment leaves no receipt and the local stamina at 1.
        Assert.Empty(LocalPref.ReceiptList);
        Assert.Equal(1, LocalPlayer.Instance.TiLi);

        MMarket.payOrders = true;
        try
        {
            Click(shop.uiitems[0]);
        }
        finally
        {
            // Reset in finally so that a failing click cannot leave billing paying for later
            // tests.
            MMarket.payOrders = false;
        }
        // The receipt is stored as soon as billing pays, before the server has answered.
        Assert.Single(LocalPref.ReceiptList);
        GameWorld.RunUntil(() => box.m_text.text == "“体力药水”购买成功", "purchase confirmed");
        Assert.Equal(LocalPlayer.Instance.TiLi_Limit, LocalPlayer.Instance.TiLi);
        // The label reads "stamina/limit", for example "10/10" when the limit is 10 and the
        // stamina is full.
        Assert.Equal(LocalPlayer.Instance.TiLi + "/" + LocalPlayer.Instance.TiLi_Limit, tili.tili_num.text);
        // The receipt is removed only after the server has confirmed the purchase.
        Assert.Empty(LocalPref.ReceiptList);
    }

    [Fact]
    public void AReceiptWhoseRequestWasLostIsSentAgainAfterTheNextLogin()
    {
        StandIn.Account a = Player("shop-resend");
        GameSession.Boot("shop-resend");
        GameSession.RunUntilState<s_InGameCenter>();
        // Saved so the next boot can be pointed at the same device data, where the receipt is
        // stored.
        string device_data = Engine.PersistentDataPath;

        // The link is gone when the paid purchase is sent: the receipt stays stored.
        Singleton<Net.NetManager>.Instance.Close(false);
        MMarket.payOrders = true;
        try
        {
            Singleton<ShopMgr>.Instance.buy(1);
        }
        finally
        {
            MMarket.payOrders = false;
        }
        Assert.Single(LocalPref.ReceiptList);
        lock (GameSession.Server.Game)
            Assert.Equal(1, a.Vigour);

        // The next start on the same device reads it back and sends it after the login.
        Environment.SetEnvironmentVariable("GAMECENTER_DATA", device_data);
        try
        {
            GameSession.Boot("shop-resend");
        }
        finally
        {
            Environment.SetEnvironmentVariable("GAMECENTER_DATA", null);
        }
        // The receipt is already loaded back from disk before the login finishes.
        Assert.Single(LocalPref.ReceiptList);
        GameSession.RunUntilState<s_InGameCenter>();
        // The list empties only when the server has confirmed the resent receipt, and the
        // confirmation fills the stamina on both sides.
        GameWorld.RunUntil(() => LocalPref.ReceiptList.Count == 0, "resent receipt confirmed");
        Assert.Equal(LocalPlayer.Instance.TiLi_Limit, LocalPlayer.Instance.TiLi);
        lock (GameSession.Server.Game)
            Assert.Equal(a.VigourLimit, a.Vigour);
    }

    [Fact]
    public void MedalsExchangeAnItemOnlyWhenEnoughAreHeld()
    {
        StandIn.Account a = Player("shop-medal");
        lock (GameSession.Server.Game)
            a.Coins = 6;
        GameSession.Boot("shop-medal");
        GameSession.RunUntilState<s_InGameCenter>();
        UIPopSystemInfo box = GameWorld.BuildScreen<UIPopSystemInfo>();
        UIMainMenuTool lobby = GameWorld.BuildScreen<UIMainMenuTool>();
        UIExchange exchange = GameWorld.BuildScreen<UIExchange>(("uiitems", 4));
        exchange.itemTabel.columns = 2;
        GameWorld.Frames(1);
        int limit = LocalPlayer.Instance.TiLi_Limit;

        lobby.ShowExchage();
        Assert.True(exchange.isVisible());
        Assert.Equal("6", exchange.medalText.text);
        Assert.Equal("10", exchange.uiitems[1].price.text);

        // 双倍积分卡 needs 10 medals: refused on the spot.
        Click(exchange.uiitems[1]);
        // The refusal comes from the client, with no server round trip.
        Assert.Equal("勋章不足，战斗吧，少年", box.m_text.text);

        // 体力药水 needs 5: the server takes them and raises the stamina limit.
        Click(exchange.uiitems[0]);
        GameWorld.RunUntil(() => box.m_text.text == "“体力药水”兑换成功", "exchange accepted");
        // The item on the first slot is the exchange item with id 1.
        Assert.True(Singleton<MedalExchageMgr>.Instance.find_medal_item(1).AlreadyUsed);
        Assert.True(exchange.uiitems[0].changeIcon.gameObject.activeSelf);
        // 6 medals minus the cost of 5 leaves 1, on both the player and the label.
        Assert.Equal(1, LocalPlayer.Instance.GoldCoin);
        Assert.Equal("1", exchange.medalText.text);
        Assert.Equal(limit + 1, LocalPlayer.Instance.TiLi_Limit);
    }

    [Fact]
    public void ARegisteredUserChangesThePasswordAndLogsInByNameFromAnotherDevice()
    {
        GameSession.StartServer();
        GameSession.Boot("shop-register");
        int registered = 0, changed = 0;
        // Each done event bumps a counter, so every RunUntil below waits for exactly one more
        // answer.
        UserRegister.Instance.doneRegisterEvent += delegate { registered++; };
        UserChangePassword.Instance.doneChangePasswordEvent += delegate { changed++; };

        UserRegister.Instance.StartCoroutine(UserRegister.Instance.Register("shop-register", "xiaoer", "pw1"));
        GameWorld.RunUntil(() => registered == 1, "register answered");
        Assert.Equal(0, UserRegister.Instance.errorCode);

        UserChangePassword.Instance.StartCoroutine(UserChangePassword.Instance.ChangePassword("xiaoer", "wrong", "pw2"));
        GameWorld.RunUntil(() => changed == 1, "wrong old password answered");
        // A wrong old password answers with error code 3 rather than failing silently.
        Assert.Equal(3, UserChangePassword.Instance.errorCode);

        UserChangePassword.Instance.StartCoroutine(UserChangePassword.Instance.ChangePassword("xiaoer", "pw1", "pw2"));
        GameWorld.RunUntil(() => changed == 2, "right old password answered");
        Assert.Equal(0, UserChangePassword.Instance.errorCode);
        uint account_id;
        lock (GameSession.Server.Game)
            account_id = GameSession.Server.Game.FindByUsername("xiaoer").AccountId;

        // Another device logs in by the name and new password and reaches the registered account;
        // a wrong password is refused by the web login.
        GameSession.Boot("shop-register-other");
        // The other device has no nickname, so its boot stops at the player-info input with its
        // own new account.
        GameSession.RunUntilState<s_InputPlayerInfo>();
        Assert.NotEqual(account_id, LocalPlayer.Instance.AccountId);
        bool? logged_in = null;
        LoginModuleCallback done = delegate(bool success, NetError error) { logged_in = success; };
        LoginModule.Instance.start("xiaoer", "pw2", done);
        GameWorld.RunUntil(() => logged_in != null, "the named login");
        Assert.True(logged_in);
        Assert.Equal(account_id, LocalPlayer.Instance.AccountId);
        // Reset so the next wait sees the answer of the second login, not the first.
        logged_in = null;
        LoginModule.Instance.start("xiaoer", "pw1", done);
        GameWorld.RunUntil(() => logged_in != null, "the wrong password refused");
        Assert.False(logged_in);
        // The wrong password is the old one, pw1, which the change replaced with pw2.
        Assert.Equal((int)NetError.web_login_error_password, UserLogin.Instance.errorCode);

        // With the web server down the change still ends.
        GameSession.StopServer();
        UserChangePassword.Instance.doneChangePasswordEvent += delegate { changed++; };
        UserChangePassword.Instance.StartCoroutine(UserChangePassword.Instance.ChangePassword("xiaoer", "pw2", "pw3"));
        GameWorld.RunUntil(() => changed == 3, "the change ended without the web server");
        // With the server stopped, the change still raises its done event and reports a connection
        // error.
        Assert.True(UserChangePassword.Instance.connection.error());
    }
}
