using Common;

/// <summary>
/// No members; only the singleton instance exists.
/// </summary>
public class SystemAnnouncement : Singleton<SystemAnnouncement>
{

}
