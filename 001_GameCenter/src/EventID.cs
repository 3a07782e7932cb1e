/// <summary>
/// Names that the profile, stamina and login screens give UIEvents ids.
/// Each is the UIEvents member of the same event, so sender and subscriber meet in the pool.
/// </summary>
public static class EventID
{
    public const int CloseProvinceCityUI = (int)UIEvents.closeCityUI;
    public const int CloseUIPlayerInformationIcon = (int)UIEvents.closeSelectedIcon;
    public const int ExamDataChanged = (int)UIEvents.ExamLevelDataChanged;
    public const int InputPlayerInfoStop = (int)UIEvents.InputPlayerWrong;
    public const int ModefiyPlayerInformationMainMenuHandler = (int)UIEvents.openModefiyPlayerMainMenu;
    public const int OpenMainMenu = (int)UIEvents.ShowMainMenu;
    public const int OpenMainMenuInformationUI = (int)UIEvents.openPlayerMainMenu;
    public const int OpenPlayerInformationIcon = (int)UIEvents.showPlayerSelectedIcon;
    public const int OpenPlayerMainMenuAgainHandler = (int)UIEvents.openPlayerMainMenuAgain;
    public const int OpenProvinceCity = (int)UIEvents.openCityUI;
    public const int OpenProvinceSexUI = (int)UIEvents.openProvinceSexUI;
    public const int OpenProvinceSexUICallback = (int)UIEvents.showSexText;
    public const int OpenProvinceUICallback = (int)UIEvents.showAreaText;
    public const int OpenSexCity = (int)UIEvents.closeProvinceSexUI;
    public const int OpenSystemPopUp = (int)UIEvents.OpenSystemPopUp;
    public const int OpenUiPlayerInformationIcon = (int)UIEvents.openSelectedIcon;
    public const int PopSystemInfo = (int)UIEvents.ShowPopSystemInfo;
    public const int PopText = (int)UIEvents.ShowPopTextInfo;
    public const int RecvPlayerInformationIsIllegal = (int)UIEvents.InputPlayerWrong;
    public const int SCInputPlayerInfoDone = (int)UIEvents.closePlayerMainMenu;
    public const int SCInputPlayerInfoStart = (int)UIEvents.openPlayerMainMenu;
    public const int SCQuestionStart = (int)UIEvents.StartQA;
    public const int ShowPlayerMainMenu = (int)UIEvents.closePlayerMainMenu;
    public const int ShowPopAcceptInfo = (int)UIEvents.ShowPopAcceptInfo;
    public const int ShowPopSystemInfo = (int)UIEvents.ShowPopSystemInfo;
    public const int TiLiRefresh = (int)UIEvents.Refresh_TiLi_CutDown;
    public const int TiLiRefreshed = (int)UIEvents.Refresh_TiLi;
}
