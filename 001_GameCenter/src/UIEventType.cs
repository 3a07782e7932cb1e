/// <summary>
/// Names that the game states, the exam, rank and icon screens give UIEvents ids.
/// Each is the UIEvents member of the same event, so sender and subscriber meet in the pool.
/// </summary>
public static class UIEventType
{
    /// <summary>
    /// Each value is a compile-time constant, so code in other assemblies keeps the number it was
    /// built with; after UIEvents is renumbered, that code must be rebuilt to keep meeting its
    /// subscribers.
    /// </summary>
    public const int Event_LoadingIndicationBegin = (int)UIEvents.LoadingIndicationBegin;
    /// <summary>
    /// Event_PopMessageBox and PopSystemInfo below are the same id, ShowPopSystemInfo, so a handler
    /// subscribed under either name also receives events raised under the other.
    /// </summary>
    public const int Event_PopMessageBox = (int)UIEvents.ShowPopSystemInfo;
    public const int Event_UpdateGameLoadingBar = (int)UIEvents.updateGameLoadingBar;
    public const int Event_WaitDownloading = (int)UIEvents.openGameLoadingBar;
    public const int LocalPlayerIconChanged = (int)UIEvents.LocalPlayerIconChanged;
    public const int LocalPlayerLocationChanged = (int)UIEvents.LocalPlayerLocationChanged;
    public const int LocalPlayerSexChanged = (int)UIEvents.LocalPlayerSexChanged;
    public const int PopSystemInfo = (int)UIEvents.ShowPopSystemInfo;
    /// <summary>
    /// Shares RefreshPlayerRank with UIEvent.PlayerRankRefresh, so a rank download and a rank
    /// refresh reach the same subscribers.
    /// </summary>
    public const int RankDownload = (int)UIEvents.RefreshPlayerRank;
    public const int ShowFriendDetail = (int)UIEvents.ShowPlayerInfo;
    public const int Type_CloseSelectedIcon = (int)UIEvents.closeSelectedIcon;
    public const int Type_ExamLevelDataChanged = (int)UIEvents.ExamLevelDataChanged;
    public const int Type_HideChallengeResult = (int)UIEvents.HideChallengeResult;
    public const int Type_HideChooseExamApp = (int)UIEvents.HideChooseExam;
    /// <summary>
    /// Type_HideChooseRank and Type_ShowChooseRank equal UIEvent.HideRankClass and
    /// UIEvent.ShowRankClass, so names from either class reach the same handlers.
    /// </summary>
    public const int Type_HideChooseRank = (int)UIEvents.HideChooseRank;
    public const int Type_OpenPlayerMainMenu = (int)UIEvents.openPlayerMainMenu;
    public const int Type_OpenSelectedIcon = (int)UIEvents.openSelectedIcon;
    public const int Type_OutPutPlayerInformation = (int)UIEvents.openModefiyPlayerMainMenu;
    public const int Type_ReturnChooseExam = (int)UIEvents.ReturnChooseExam;
    public const int Type_ReturnHome = (int)UIEvents.ShowMainMenu;
    public const int Type_ShowChallengeResult = (int)UIEvents.ShowChallengeResult;
    public const int Type_ShowChooseExamApp = (int)UIEvents.ShowChooseExam;
    public const int Type_ShowChooseRank = (int)UIEvents.ShowChooseRank;
    public const int Type_ShowMainMenuExamItem = (int)UIEvents.ShowMainMenuExamItem;
    public const int Type_ShowQuestion = (int)UIEvents.ShowExamAnim;
}
