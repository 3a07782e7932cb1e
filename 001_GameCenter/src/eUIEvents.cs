/// <summary>
/// Names that the loading bars, the battle animations and the class pickers give UIEvents ids.
/// Each is the UIEvents member of the same event, so sender and subscriber meet in the pool.
/// </summary>
public static class eUIEvents
{
    /// <summary>
    /// Several names here reuse ids from the other name classes. e_LoadingPanel and
    /// e_HiddenLoadingPanel are the countdown ids that eEventPool calls e_PopCountdown and
    /// e_ClosePopCountdown, and the exam bar names match eEventType's.
    /// </summary>
    public const int e_CloseLoseAnimationEvent = (int)UIEvents.closeLoseAnim;
    public const int e_Close_Exam_Loading_Handler = (int)UIEvents.closeExamLoadingBar;
    public const int e_Close_Game_loading_Handler = (int)UIEvents.closeGameLoadingBar;
    /// <summary>
    /// Equal to UIEvent.HideChooseFirstClass, so both names reach the same subscribers.
    /// </summary>
    public const int e_HiddenFirstClass = (int)UIEvents.HideFirstClass;
    public const int e_HiddenLoadingPanel = (int)UIEvents.closeCountDown;
    public const int e_HideExamWinAnimationEvent = (int)UIEvents.closeExamWinAnim;
    public const int e_HideWinAnimationEvent = (int)UIEvents.closeWinAnim;
    public const int e_LoadingPanel = (int)UIEvents.openCountDown;
    public const int e_OpenBountyStarsManagerEvent = (int)UIEvents.open_ui_summary;
    public const int e_OpenExamBountyStarManagerEvent = (int)UIEvents.open_exam_ui_summary;
    public const int e_OpenExamWinAnimationEvent = (int)UIEvents.openExamWinAnim;
    public const int e_OpenLoseAnimationEvent = (int)UIEvents.openLoseAnim;
    public const int e_OpenShopItemEvent = (int)UIEvents.openItemAnimation;
    public const int e_OpenWinAnimationEvent = (int)UIEvents.openWinAnim;
    public const int e_Open_Exam_Loading_Handler = (int)UIEvents.openExamLoadingBar;
    public const int e_Open_Game_loading_Handler = (int)UIEvents.openGameLoadingBar;
    /// <summary>
    /// This is one of six names for ShowPopSystemInfo, spread across five classes. All of them
    /// raise and receive the same event.
    /// </summary>
    public const int e_Pop_System_Info = (int)UIEvents.ShowPopSystemInfo;
    public const int e_Second_Class = (int)UIEvents.ShowSecondClass;
    public const int e_StartGame = (int)UIEvents.PlayMenuToolQuestionAnim;
    public const int e_Update_Exam_Loading_Handler = (int)UIEvents.updateExamLoadingBar;
    public const int e_Update_Game_loading_Handler = (int)UIEvents.updateGameLoadingBar;
    /// <summary>
    /// updateLoadingBar is a separate id from the exam and game bar updates above, so a subscriber
    /// to either of those does not see progress sent under this name.
    /// </summary>
    public const int e_Update_Loading_Bar_Progerss = (int)UIEvents.updateLoadingBar;
    public const int e_play_count_down_effecet = (int)UIEvents.playCountDown;
}
