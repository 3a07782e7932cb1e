/// <summary>
/// Names that the update and question download give UIEvents ids.
/// Each is the UIEvents member of the same event, so sender and subscriber meet in the pool.
/// </summary>
public static class eEventType
{
    public const int HideExamLoadingBar = (int)UIEvents.closeExamLoadingBar;
    public const int PopSystemInformation = (int)UIEvents.ShowPopSystemInfo;
    public const int ShowExamLoadingBar = (int)UIEvents.openExamLoadingBar;
    public const int UpdateExamLoadingBar = (int)UIEvents.updateExamLoadingBar;
}
