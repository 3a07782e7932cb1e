/*
 * Checks that popup events fired on the UI event pool under three different event-id enums reach
 * the system-info box and the accept box, that the shown text follows each event's arguments, and
 * that clicking runs the callbacks passed in.
 */
using Common;
using UnityEngine;
using Xunit;

[Collection("GameSingletons")]
public class EventIdTests
{
    [Fact]
    public void StatesReachTheMessageAndAcceptBoxes()
    {
        // A fresh world, so objects left by earlier tests in the collection are gone before the
        // two screens are built.
        GameWorld.Reset();
        Program.CreateSoundManager();
        UIPopSystemInfo box = GameWorld.BuildScreen<UIPopSystemInfo>();
        UIPopAcceptInfo accept = GameWorld.BuildScreen<UIPopAcceptInfo>();
        // After one frame the message box is expected to be hidden until an event arrives.
        GameWorld.Frames(1);
        Assert.False(box.gameObject.activeSelf);
        SylaRel.EventPool pool = Singleton<UIEventMgr>.Instance.EventPool;

        // As s_DownloadBegin fires it when the update fails.
        bool retried = false;
        // This fire uses a UIEventType id, and the later ones use eEventType and eEventPool ids,
        // so each enum's value is checked to reach a listening screen.
        pool.Fire<PopSystemInfoArgs>((int)UIEventType.Event_PopMessageBox,
            new PopSystemInfoArgs(eSystemInformation.UpdateDownloadError, delegate { retried = true; }));
        Assert.True(box.gameObject.activeSelf);
        Assert.Equal("无法下载更新，请点击重试", box.m_text.text);
        // Clicking must both run the retry callback carried in the args and hide the box again.
        box.OnClick();
        Assert.True(retried);
        Assert.False(box.gameObject.activeSelf);

        // As UpdateModule fires it for a client the server refuses.
        pool.Fire<PopSystemInfoArgs>((uint)eEventType.PopSystemInformation,
            new PopSystemInfoArgs(eSystemInformation.ClientVersionError, null));
        Assert.Equal("客户端版本已更新，请从AppStore下载新版本", box.m_text.text);

        // As s_RequestQuestionFail fires it when the questions are refused.
        bool again = false, back = false;
        pool.Fire((int)eEventPool.e_PopAcceptInfo,
            new PopAcceptInfoArgs(delegate { again = true; }, delegate { back = true; }, "服务器出题失败，是否重新出题？"));
        Assert.True(accept.gameObject.activeSelf);
        Assert.Equal("服务器出题失败，是否重新出题？", accept.m_text.text);
        // Ok runs only the first callback, so the second flag stays false.
        accept.Ok();
        Assert.True(again);
        Assert.False(back);
    }
}
