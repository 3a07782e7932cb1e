/*
 * Drives the profile screens of the GameCenter scene against a StandIn.GameServer in two flows. In
 * the first, a new account picks avatar, sex, area and a nickname before it reaches the lobby. In
 * the second, an existing account changes its avatar and area from the lobby. BootWithScreens
 * boots a GameSession for a device id and registers a level callback that builds a Screens set,
 * whose screens all share one main-menu tool. Tests then advance frames with RunUntilState and
 * RunUntil and press buttons through Pick and PickIcon. Every read and write of the server's
 * accounts is done under a lock on server.Game.
 */
using System.Collections.Generic;
using GameCenter.Hfsm;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit runs the tests of one collection one after another, so the process-wide singletons used
/// here are never touched by two tests at once.
/// </summary>
[Collection("GameSingletons")]
public class ProfileTests
{
    // The profile screens of the GameCenter scene, built from stand-in widgets when the game loads
    // that level; the pickers' page prefabs hold as many buttons as a page shows.
    class Screens
    {
        public UIMainMenuTool tool;
        public UIMainMenu main;
        public UIPlayerMainMenu profile;
        public UIChooseIcon icons;
        public UIChooseProvinceAndSex picker;
        public UIChooseCity cities;
        public UIPopTextInfo text;
        public UIPopUpCreateByGarnodex popup;

        /// <summary>
        /// The tool is built first: main's own tool is destroyed and replaced, so every screen
        /// shares one UIMainMenuTool. The tuples give the size of the named lists BuildScreen
        /// fills, e.g. four icons per icon page, six province or sex buttons, nine city buttons.
        /// </summary>
        public void Build()
        {
            tool = GameWorld.BuildScreen<UIMainMenuTool>();
            main = GameWorld.BuildScreen<UIMainMenu>();
            Object.Destroy(main.m_main_menu_tool.gameObject);
            main.m_main_menu_tool = tool;
            profile = GameWorld.BuildScreen<UIPlayerMainMenu>(("m_right_sprite_list", 4), ("m_wrong_sprite_list", 4));
            profile.m_main_menu_tool = tool.gameObject;
            icons = GameWorld.BuildScreen<UIChooseIcon>();
            icons.m_main_menu_tool = tool.gameObject;
            icons.m_icon_item = Page<IconItem>(("m_player_icons_list", 4), ("m_icon_button_list", 4), ("m_parent_icon_button_list", 4));
            icons.m_page_point = GameWorld.BuildScreen<UIPagePoint>(("toggles", 4));
            picker = GameWorld.BuildScreen<UIChooseProvinceAndSex>();
            picker.m_main_menu_tool = tool.gameObject;
            picker.m_province_sex_object = Page<ProvinceAndSexItem>(("m_lable_list", 6), ("m_btn_list", 6));
            cities = GameWorld.BuildScreen<UIChooseCity>();
            cities.m_main_menu_tool = tool.gameObject;
            cities.m_city_object = Page<cityItem>(("m_lable_list", 9), ("m_btn_list", 9));
            text = GameWorld.BuildScreen<UIPopTextInfo>();
            popup = GameWorld.BuildScreen<UIPopUpCreateByGarnodex>();
        }

        static GameObject Page<T>(params (string, int)[] counts) where T : Component
        {
            GameObject page = GameWorld.BuildScreen<T>(counts).gameObject;
            // The template page is deactivated before being handed to its screen as the object it
            // pages with.
            page.SetActive(false);
            return page;
        }
    }

    static Screens BootWithScreens(string device)
    {
        GameSession.Boot(device);
        Screens screens = new Screens();
        // The callback runs only once the game loads the GameCenter level, so the returned Screens
        // has its fields filled only after frames have run.
        Engine.RegisterLevel("GameCenter", delegate
        {
            screens.Build();
            new GameObject("WaitGameCenterLoaded").AddComponent<WaitGameCenterLoaded>();
        });
        // What the player picked in an earlier run of the process.
        LoginManager.Instance.icon_id = LoginManager.Instance.sex_id = LoginManager.Instance.sex_type_id = 0;
        LoginManager.Instance.province_id = LoginManager.Instance.city_id = 0;
        return screens;
    }

    /// <summary>Clicks the button of the picker page that shows the label.</summary>
    static void Pick(UIGrid grid, string label)
    {
        // Each grid child is either a province/sex page or a city page; the missing component is
        // null and the other one supplies labels and buttons, paired by index.
        foreach (GameObject page in grid.get_child_object_list())
        {
            ProvinceAndSexItem item = page.GetComponent<ProvinceAndSexItem>();
            cityItem city = page.GetComponent<cityItem>();
            List<UILabel> labels = item != null ? item.m_lable_list : city.m_lable_list;
            List<province_btn> buttons = item != null ? item.m_btn_list : city.m_btn_list;
            for (int i = 0; i < labels.Count; i++)
                if (page.activeSelf && buttons[i].gameObject.activeSelf && labels[i].text == label)
                {
                    // The first active page and button whose label matches is pressed. Without a
                    // match, Assert.Fail names the missing label instead of letting a later assert
                    // fail less clearly.
                    buttons[i].province_btn_callback();
                    return;
                }
        }
        Assert.Fail("no button " + label);
    }

    static void PickIcon(Screens s, string sprite)
    {
        // The same search for icons, matching the sprite name and pressing the button at the same
        // index.
        foreach (GameObject page in s.icons.m_ui_grid_object.get_child_object_list())
        {
            IconItem item = page.GetComponent<IconItem>();
            for (int i = 0; i < item.m_player_icons_list.Count; i++)
                if (page.activeSelf && item.m_player_icons_list[i].spriteName == sprite)
                {
                    item.m_icon_button_list[i].province_btn_callback();
                    return;
                }
        }
        Assert.Fail("no icon " + sprite);
    }

    [Fact]
    public void NewPlayerFillsTheProfileAndAfterTwoRefusalsReachesTheLobby()
    {
        StandIn.GameServer server = GameSession.StartServer();
        // A nickname stored on another account, so the later refusal has to come from the server
        // rather than from the local word check.
        lock (server.Game)
            server.Game.FindOrCreate("profile-other").Nickname = "老王";
        Screens s = BootWithScreens("profile-new");
        GameSession.RunUntilState<s_InputPlayerInfo>();
        Assert.True(s.profile.gameObject.activeSelf);
        Assert.True(s.profile.m_start_btn.gameObject.activeSelf);

        // The icon chooser hides the profile screen, and picking an icon brings it back with that
        // sprite.
        s.profile.select_icon_delegate();
        Assert.False(s.profile.gameObject.activeSelf);
        // The number in the sprite name is what is later expected as IconId, 6 here.
        PickIcon(s, "IQS_Head_06");
        Assert.Equal("IQS_Head_06", s.profile.m_selected_icon.spriteName);

        s.profile.female_delegate();
        Pick(s.picker.m_grid_object, "萌妹");
        Assert.Equal("萌妹", s.profile.m_player_sex.text);

        s.profile.select_area_delegate();
        // A province pick opens the city picker, and the city pick returns to the profile, whose
        // area label joins the two names with a space.
        Pick(s.picker.m_grid_object, "四川");
        Assert.True(s.cities.gameObject.activeSelf);
        Pick(s.cities.m_grid_object, "绵阳");
        Assert.True(s.profile.gameObject.activeSelf);
        Assert.Equal("四川 绵阳", s.profile.m_player_area.text);

        // A word of KeyWord/Undueword is refused on the spot: nothing reaches the server.
        s.profile.m_nickname_lable.text = "badword";
        s.profile.start_game_delegate();
        Assert.Equal("昵称包含敏感字符", s.popup.label_text.text);
        Assert.True(s.profile.m_wrong_sprite_list[1].gameObject.activeSelf);
        // So is a nickname that holds such a word among other characters.
        s.popup.label_text.text = "";
        s.profile.m_nickname_lable.text = "我是badword";
        s.profile.start_game_delegate();
        Assert.Equal("昵称包含敏感字符", s.popup.label_text.text);

        // A nickname another account holds comes back refused, and the player stays on the screen;
        // the server, answering in order, has stored nothing (it would have taken "badword").
        s.profile.m_nickname_lable.text = "老王";
        s.profile.start_game_delegate();
        // The server's reply arrives asynchronously, so frames run until the text screen opens.
        GameWorld.RunUntil(() => s.text.gameObject.activeSelf, "the nickname refusal");
        Assert.Equal("输入的昵称重复，请重新输入！", s.text.m_text.text);
        Assert.True(GameSession.InState<s_InputPlayerInfo>());
        lock (server.Game)
            Assert.Equal("", server.Game.FindOrCreate("profile-new").Nickname);

        s.profile.m_nickname_lable.text = "小李";
        s.profile.start_game_delegate();
        GameSession.RunUntilState<s_InGameCenter>();
        Assert.False(s.profile.gameObject.activeSelf);
        Assert.Equal("小李", LocalPlayer.Instance.Name);
        Assert.Equal(6, LocalPlayer.Instance.IconId);
        Assert.Equal(2002002, LocalPlayer.Instance.SexId);
        Assert.Equal(1005002, LocalPlayer.Instance.LocationId);
        lock (server.Game)
        {
            StandIn.Account stored = server.Game.FindOrCreate("profile-new");
            // One tuple compares all four stored fields with what the player picked.
            Assert.Equal(("小李", 6, 2002002, 1005002), (stored.Nickname, stored.IconId, stored.Sex, stored.Area));
        }
        Assert.True(s.main.gameObject.activeSelf);
        Assert.Equal("小李", s.main.text_name.text);
    }

    [Fact]
    public void PlayerChangesAvatarAndAreaFromTheLobby()
    {
        StandIn.GameServer server = GameSession.StartServer();
        lock (server.Game)
        {
            StandIn.Account a = server.Game.FindOrCreate("profile-change");
            a.Nickname = "阿张";
            a.IconId = 1;
            a.Sex = 2001001;
            a.Area = 1001001;
        }
        Screens s = BootWithScreens("profile-change");
        GameSession.RunUntilState<s_InGameCenter>();
        Assert.Equal("东城", s.main.text_area.text);

        // The head on the main menu opens the profile screen in its modify form.
        s.main.OnClick();
        Assert.True(s.profile.is_modefiy_player_information);
        Assert.True(s.profile.m_ensure_btn.gameObject.activeSelf);
        Assert.Equal("IQS_Head_01", s.profile.m_player_icon.spriteName);

        s.profile.select_icon_delegate();
        PickIcon(s, "IQS_Head_03");
        s.profile.select_area_delegate();
        Pick(s.picker.m_grid_object, "广东");
        Pick(s.cities.m_grid_object, "深圳");
        Assert.True(s.profile.gameObject.activeSelf);
        Assert.Equal("广东 深圳", s.profile.m_player_area.text);

        // In the modify form this sends the changed profile. The reply is asynchronous, so the
        // test waits for the new LocationId.
        s.profile.start_game_delegate();
        GameWorld.RunUntil(() => LocalPlayer.Instance.LocationId == 1003002, "the changed profile");
        Assert.Equal(3, LocalPlayer.Instance.IconId);
        Assert.Equal(2001001, LocalPlayer.Instance.SexId);
        lock (server.Game)
        {
            StandIn.Account stored = server.Game.FindOrCreate("profile-change");
            // The nickname is unchanged while the icon and area are the new ones.
            Assert.Equal(("阿张", 3, 1003002), (stored.Nickname, stored.IconId, stored.Area));
        }

        s.profile.back_player_main_menu();
        Assert.True(s.main.gameObject.activeSelf);
        // Back on the main menu, only the city name is shown, and the head sprite matches the new
        // IconId 3.
        Assert.Equal("深圳", s.main.text_area.text);
        Assert.Equal("IQS_Head_03", s.main.icon.spriteName);
    }
}
