/// <summary>
/// Names that the exchange screen give UIEvents ids.
/// Each is the UIEvents member of the same event, so sender and subscriber meet in the pool.
/// </summary>
public static class EventDefine
{
    public const int CloseAllUIWindows = (int)UIEvents.CloseAll;
    public const int MedalChanged = (int)UIEvents.Refresh_Medal;
    public const int PopTextByCode = (int)UIEvents.ShowPopSystemInfo;
}
