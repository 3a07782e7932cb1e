using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Common;
using GameCenter.Hfsm;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests in one xUnit collection never run in parallel, which these need because GameWorld, Engine
/// and the Singleton instances are shared.
/// </summary>
[Collection("GameSingletons")]
public class ShareSoundNoticeTests
{
    /// <summary>The share item prefab as the scene holds it: a flat renderer with a collider and
    /// its highlight child (child 0, hidden).</summary>
    static GameObject ShareItemPrefab()
    {
        // The highlight is parented and hidden before MakePrefab and before the components are
        // added, and the ShareItem is then linked to that hidden child.
        GameObject item = new GameObject("Share_Item");
        GameObject highlight = new GameObject("Highlight");
        highlight.transform.parent = item.transform;
        highlight.SetActive(false);
        Engine.MakePrefab(item);
        item.AddComponent<MeshRenderer>();
        item.AddComponent<BoxCollider>();
        item.AddComponent<ShareItem>().m_child_share_item_oject = highlight;
        return item;
    }

    [Fact]
    public void ScreenshotsOfARoundAreShownInTheCarouselAndTheChosenOneShared()
    {
        // Both resets come first so the screenshot list holds exactly the three shots taken below,
        // matching the three items and three materials the test expects.
        GameWorld.Reset();
        ScreenShot.Instance.reset();
        for (int i = 0; i < 3; i++)
            ScreenShot.Instance.take_screen_shot();
        List<ScreenData> shots = ScreenShot.Instance.ScreenDataList;

        UIShare share = GameWorld.BuildScreen<UIShare>();
        share.m_share_object = ShareItemPrefab();
        share.m_material_list = new List<Material> { new Material((Shader)null), new Material((Shader)null), new Material((Shader)null) };
        GameObject drag = new GameObject("DragPanel");
        DragItem dragItem = drag.AddComponent<DragItem>();
        GameObject eye = new GameObject("ShareCamera");
        // The camera looks straight down from x 0, z -100, the same x and z as the front position
        // asserted below, so the simulated press at the screen centre is expected to land on the
        // front item.
        eye.transform.position = new Vector3(0, 50, -100);
        eye.transform.rotation = Quaternion.Euler(90, 0, 0);
        eye.AddComponent<Camera>().orthographic = true;
        eye.AddComponent<Share_Camera_Hit>();
        bool backToSummary = false;
        System.EventHandler<System.EventArgs> summary = delegate { backToSummary = true; };
        // The handler is subscribed before the screen opens and unsubscribed before the assertion,
        // so it does not keep firing in later tests.
        Singleton<UIEventMgr>.Instance.EventPool.Subscribe((int)UIEvents.share_return_summary, summary);

        Singleton<UIEventMgr>.Instance.EventPool.Fire((int)UIEvents.open_ui_share);
        GameWorld.Frames(1);
        Assert.True(share.gameObject.activeSelf);
        ShareItem[] items = share.m_ui_circle.GetComponentsInChildren<ShareItem>();
        Assert.Equal(3, items.Length);
        for (int i = 0; i < 3; i++)
            Assert.Same(shots[i].texture, items[i].GetComponent<MeshRenderer>().material.mainTexture);

        // A drag to the left brings item 1 to the front; a tap on it chooses it.
        typeof(DragItem).GetMethod("OnDrag", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dragItem, new object[] { new Vector2(-30, 0) });
        // The position is checked only after every item has stopped moving, since the carousel
        // moves over several frames.
        GameWorld.RunUntil(() => !System.Array.Exists(items, item => item.is_item_move), "the carousel stops");
        Assert.Equal(new Vector3(0, 0, -100), items[1].transform.localPosition);
        Input.SimulateMouseButtonDown(0, new Vector3(Screen.width / 2, Screen.height / 2, 0));
        GameWorld.Frames(1);
        Assert.Equal(1, Singleton<ShareItemManager>.Instance.M_Share_Item_Index);

        // The share list is static and may already hold entries from earlier tests, so only the
        // entry added here is checked.
        int shared = WeChatShare.shares.Count;
        share.socila_friend_delegate();
        Assert.Equal(shared + 1, WeChatShare.shares.Count);
        Assert.Same(shots[1].texture, WeChatShare.shares[shared].image);
        Assert.True(WeChatShare.shares[shared].toTimeline);

        share.share_back_btn_handler();
        Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe((int)UIEvents.share_return_summary, summary);
        Assert.True(backToSummary);
        Assert.False(share.gameObject.activeSelf);
    }

    [Fact]
    public void MusicSwitchedOffStaysOffAfterARestart()
    {
        StandIn.GameServer server = GameSession.StartServer();
        lock (server.Game)
            server.Game.FindOrCreate("sound-off").Nickname = "静音";
        // The nickname set above lets the login run on to the lobby state.
        GameSession.Boot("sound-off");
        GameSession.RunUntilState<s_InGameCenter>();
        UIMusic music = GameWorld.BuildScreen<UIMusic>();
        Assert.False(music.soundSign.gameObject.activeSelf);
        // SetSound toggles the setting; the first call mutes by setting the listener volume to 0.
        music.SetSound();
        Assert.Equal(0f, AudioListener.volume);

        // A new start of the game on the same device: its objects made again, PlayerPrefs kept.
        Engine.Reset();
        // The volume is forced back to 1 after the reset, so a 0 seen after the new boot can only
        // come from the kept setting.
        AudioListener.volume = 1f;
        Program.Boot(Path.Combine(GameWorld.RepoRoot, "001_GameCenter"));
        Engine.DeviceUniqueIdentifier = "sound-off";
        GameSession.RunUntilState<s_InGameCenter>();
        AudioSource bg = SoundManager.Instance.GetComponent<AudioSource>();
        // Muting leaves the main music clip playing and only silences the listener.
        Assert.Equal("music_main", bg.clip.name);
        Assert.True(bg.isPlaying);
        Assert.Equal(0f, AudioListener.volume);
        music = GameWorld.BuildScreen<UIMusic>();
        Assert.True(music.soundSign.gameObject.activeSelf);

        music.SetSound();
        Assert.Equal(1f, AudioListener.volume);

        // A second sound manager, as a scene holding one would make it again: only the first stays.
        Program.CreateSoundManager();
        GameWorld.Frames(1);
        Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(SoundManager)));
    }

    [Fact]
    public void AnAnnouncementFromTheServerIsShown()
    {
        StandIn.GameServer server = GameSession.StartServer();
        lock (server.Game)
            server.Game.FindOrCreate("notice-shown").Nickname = "公告";
        GameSession.Boot("notice-shown");
        GameSession.RunUntilState<s_InGameCenter>();
        UIPopSystemInfo pop = GameWorld.BuildScreen<UIPopSystemInfo>();
        GameWorld.Frames(1);
        Assert.False(pop.gameObject.activeSelf);

        server.Announce("今晚八点停服维护");
        // The pop-up is hidden until the announcement arrives, then shows its text unchanged.
        GameWorld.RunUntil(() => pop.gameObject.activeSelf, "the announcement pop-up");
        Assert.Equal("今晚八点停服维护", pop.m_text.text);
    }
}
