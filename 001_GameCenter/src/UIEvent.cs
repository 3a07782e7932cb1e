/// <summary>
/// Names that the class and rank screens give UIEvents ids.
/// Each is the UIEvents member of the same event, so sender and subscriber meet in the pool.
/// </summary>
public static class UIEvent
{
    public const int ChallengeToClassPlayer = (int)UIEvents.ShowChallengeAccept;
    public const int ClickLocalPlayer = (int)UIEvents.ShowLocalPlayerInfo;
    public const int HideChooseFirstClass = (int)UIEvents.HideFirstClass;
    public const int HidePlayerRank = (int)UIEvents.HidePlayerRank;
    public const int HideRankClass = (int)UIEvents.HideChooseRank;
    public const int PlayerRankRefresh = (int)UIEvents.RefreshPlayerRank;
    public const int ReturnPlayerRank = (int)UIEvents.ReturnPlayerRank;
    public const int ShowChooseFirstClass = (int)UIEvents.ShowFirstClass;
    public const int ShowFavoriteRefreshDialog = (int)UIEvents.ShowFavoriteClass;
    public const int ShowPlayerRank = (int)UIEvents.ShowPlayerRank;
    public const int ShowRankClass = (int)UIEvents.ShowChooseRank;
}
