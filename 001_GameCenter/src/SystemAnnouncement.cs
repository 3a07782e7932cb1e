using Common;
using NetMessage;

/// <summary>
/// The server's announcements (sc_announcement): each is shown in the system pop-up as it arrives.
/// </summary>
public class SystemAnnouncement : Singleton<SystemAnnouncement>
{
    public void read_from_server(sc_announcement msg)
    {
        Singleton<UIEventMgr>.Instance.EventPool.Fire<PopSystemInfoArgs>((int)EventID.PopSystemInfo, new PopSystemInfoArgs(eSystemInformation.text, null, msg.content));
    }
}
