/// <summary>
/// Names that the main menu, its tool bar and the pickers give UIEvents ids.
/// Each is the UIEvents member of the same event, so sender and subscriber meet in the pool.
/// </summary>
public static class EventId
{
    public const int ChallengeAccept = (int)UIEvents.ShowChallengeAccept;
    public const int HideMainMenu = (int)UIEvents.HideMainMenu;
    public const int HideMainMenuTool = (int)UIEvents.HideMainMenuTool;
    public const int PlayMenuToolAnim = (int)UIEvents.PlayMenuToolQuestionAnim;
    public const int PlayMenuToolExamAnim = (int)UIEvents.PlayMenuToolExamAnim;
    public const int PopInformationText = (int)UIEvents.ShowPopTextInfo;
    public const int ReDefineExam = (int)UIEvents.HideChooseExam;
    public const int RefreshMainMenu = (int)UIEvents.RefreshMainMenu;
    public const int Refresh_Medal = (int)UIEvents.Refresh_Medal;
    public const int ReturnChooseExam = (int)UIEvents.ReturnChooseExam;
    public const int ReturnRegisterUI = (int)UIEvents.openPlayerMainMenu;
    public const int ReturnSecondClass = (int)UIEvents.ReturnSecondClass;
    public const int ShowChooseExam = (int)UIEvents.ShowChooseExam;
    public const int ShowChooseMode = (int)UIEvents.ShowFirstClass;
    public const int ShowExchange = (int)UIEvents.OpenUIExchange;
    public const int ShowLocalPlayerInfo = (int)UIEvents.ShowLocalPlayerInfo;
    public const int ShowMainMenu = (int)UIEvents.ShowMainMenu;
    public const int ShowMainMenuTool = (int)UIEvents.ShowMainMenuTool;
    public const int ShowPlayerHead = (int)UIEvents.openModefiyPlayerMainMenu;
    public const int ShowPlayerInfo = (int)UIEvents.ShowPlayerInfo;
    public const int ShowRankSelect = (int)UIEvents.ShowChooseRank;
    public const int ShowShop = (int)UIEvents.OpenUIShop;
    public const int close_city_ui = (int)UIEvents.closeCityUI;
    public const int close_province_sex_ui = (int)UIEvents.closeProvinceSexUI;
    public const int open_city_ui = (int)UIEvents.openCityUI;
    public const int open_province_sex_ui = (int)UIEvents.openProvinceSexUI;
    public const int refresh_weekly_score = (int)UIEvents.Refresh_Weekly_Score;
}
