/// <summary>
/// Names that the profile, stamina and login screens give UIEvents ids.
/// Each is the UIEvents member of the same event, so sender and subscriber meet in the pool.
/// </summary>
public static class EventID
{
    /// <summary>
    /// Carries closeCityUI's id, the same value as EventId.close_city_ui, so firing either name
    /// reaches the same subscribers.
    /// </summary>
    public const int CloseProvinceCityUI = (int)UIEvents.closeCityUI;
    public const int CloseUIPlayerInformationIcon = (int)UIEvents.closeSelectedIcon;
    public const int ExamDataChanged = (int)UIEvents.ExamLevelDataChanged;
    /// <summary>
    /// InputPlayerInfoStop and RecvPlayerInformationIsIllegal both carry InputPlayerWrong's id, so
    /// a handler subscribed under one also runs when the other is fired.
    /// </summary>
    public const int InputPlayerInfoStop = (int)UIEvents.InputPlayerWrong;
    public const int ModefiyPlayerInformationMainMenuHandler = (int)UIEvents.openModefiyPlayerMainMenu;
    public const int OpenMainMenu = (int)UIEvents.ShowMainMenu;
    /// <summary>
    /// OpenMainMenuInformationUI, SCInputPlayerInfoStart and EventId.ReturnRegisterUI are all the
    /// single event openPlayerMainMenu.
    /// </summary>
    public const int OpenMainMenuInformationUI = (int)UIEvents.openPlayerMainMenu;
    public const int OpenPlayerInformationIcon = (int)UIEvents.showPlayerSelectedIcon;
    public const int OpenPlayerMainMenuAgainHandler = (int)UIEvents.openPlayerMainMenuAgain;
    public const int OpenProvinceCity = (int)UIEvents.openCityUI;
    public const int OpenProvinceSexUI = (int)UIEvents.openProvinceSexUI;
    public const int OpenProvinceSexUICallback = (int)UIEvents.showSexText;
    public const int OpenProvinceUICallback = (int)UIEvents.showAreaText;
    /// <summary>
    /// Carries closeProvinceSexUI's id, the same value as EventId.close_province_sex_ui.
    /// </summary>
    public const int OpenSexCity = (int)UIEvents.closeProvinceSexUI;
    public const int OpenSystemPopUp = (int)UIEvents.OpenSystemPopUp;
    public const int OpenUiPlayerInformationIcon = (int)UIEvents.openSelectedIcon;
    /// <summary>
    /// PopSystemInfo, ShowPopSystemInfo and EventDefine.PopTextByCode all hold ShowPopSystemInfo's
    /// id.
    /// </summary>
    public const int PopSystemInfo = (int)UIEvents.ShowPopSystemInfo;
    /// <summary>
    /// Same value as EventId.PopInformationText.
    /// </summary>
    public const int PopText = (int)UIEvents.ShowPopTextInfo;
    public const int RecvPlayerInformationIsIllegal = (int)UIEvents.InputPlayerWrong;
    /// <summary>
    /// SCInputPlayerInfoDone and ShowPlayerMainMenu both carry closePlayerMainMenu's id.
    /// </summary>
    public const int SCInputPlayerInfoDone = (int)UIEvents.closePlayerMainMenu;
    public const int SCInputPlayerInfoStart = (int)UIEvents.openPlayerMainMenu;
    public const int SCQuestionStart = (int)UIEvents.StartQA;
    public const int ShowPlayerMainMenu = (int)UIEvents.closePlayerMainMenu;
    public const int ShowPopAcceptInfo = (int)UIEvents.ShowPopAcceptInfo;
    public const int ShowPopSystemInfo = (int)UIEvents.ShowPopSystemInfo;
    /// <summary>
    /// TiLiRefresh carries Refresh_TiLi_CutDown, while TiLiRefreshed carries Refresh_TiLi, the same
    /// value as EventPoolEnum.UpdateTiLian; the two are different events.
    /// </summary>
    public const int TiLiRefresh = (int)UIEvents.Refresh_TiLi_CutDown;
    public const int TiLiRefreshed = (int)UIEvents.Refresh_TiLi;
}

/// <summary>
/// Names that the main menu, its tool bar and the pickers give UIEvents ids.
/// Each is the UIEvents member of the same event, so sender and subscriber meet in the pool.
/// </summary>
public static class EventId
{
    /// <summary>
    /// The values are UIEvents ids, so many names here equal names in EventID, and subscribing
    /// under one name while firing under another still connects.
    /// </summary>
    public const int ChallengeAccept = (int)UIEvents.ShowChallengeAccept;
    public const int HideMainMenu = (int)UIEvents.HideMainMenu;
    public const int HideMainMenuTool = (int)UIEvents.HideMainMenuTool;
    public const int PlayMenuToolAnim = (int)UIEvents.PlayMenuToolQuestionAnim;
    public const int PlayMenuToolExamAnim = (int)UIEvents.PlayMenuToolExamAnim;
    public const int PopInformationText = (int)UIEvents.ShowPopTextInfo;
    public const int ReDefineExam = (int)UIEvents.HideChooseExam;
    public const int RefreshMainMenu = (int)UIEvents.RefreshMainMenu;
    /// <summary>
    /// Same value as EventDefine.MedalChanged, so both names reach the same medal handlers.
    /// </summary>
    public const int Refresh_Medal = (int)UIEvents.Refresh_Medal;
    public const int ReturnChooseExam = (int)UIEvents.ReturnChooseExam;
    public const int ReturnRegisterUI = (int)UIEvents.openPlayerMainMenu;
    public const int ReturnSecondClass = (int)UIEvents.ReturnSecondClass;
    public const int ShowChooseExam = (int)UIEvents.ShowChooseExam;
    public const int ShowChooseMode = (int)UIEvents.ShowFirstClass;
    /// <summary>
    /// Same value as EventDefineDynamicUI.OpenUIExchangeEvent.
    /// </summary>
    public const int ShowExchange = (int)UIEvents.OpenUIExchange;
    public const int ShowLocalPlayerInfo = (int)UIEvents.ShowLocalPlayerInfo;
    /// <summary>
    /// Same value as EventID.OpenMainMenu.
    /// </summary>
    public const int ShowMainMenu = (int)UIEvents.ShowMainMenu;
    public const int ShowMainMenuTool = (int)UIEvents.ShowMainMenuTool;
    /// <summary>
    /// Shares openModefiyPlayerMainMenu's id with EventID.ModefiyPlayerInformationMainMenuHandler.
    /// </summary>
    public const int ShowPlayerHead = (int)UIEvents.openModefiyPlayerMainMenu;
    public const int ShowPlayerInfo = (int)UIEvents.ShowPlayerInfo;
    public const int ShowRankSelect = (int)UIEvents.ShowChooseRank;
    public const int ShowShop = (int)UIEvents.OpenUIShop;
    /// <summary>
    /// These four names share their values with EventID's province, city and sex names:
    /// CloseProvinceCityUI, OpenSexCity, OpenProvinceCity and OpenProvinceSexUI.
    /// </summary>
    public const int close_city_ui = (int)UIEvents.closeCityUI;
    public const int close_province_sex_ui = (int)UIEvents.closeProvinceSexUI;
    public const int open_city_ui = (int)UIEvents.openCityUI;
    public const int open_province_sex_ui = (int)UIEvents.openProvinceSexUI;
    public const int refresh_weekly_score = (int)UIEvents.Refresh_Weekly_Score;
}
