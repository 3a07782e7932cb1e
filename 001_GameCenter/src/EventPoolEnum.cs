/// <summary>
/// Names that the battle states give UIEvents ids.
/// Each is the UIEvents member of the same event, so sender and subscriber meet in the pool.
/// </summary>
public static class EventPoolEnum
{
    public const int Defeat = (int)UIEvents.openLoseAnim;
    public const int Pass = (int)UIEvents.openExamWinAnim;
    public const int UpdateBag = (int)UIEvents.openItemAnimation;
    public const int UpdateTiLian = (int)UIEvents.Refresh_TiLi;
    public const int Victory = (int)UIEvents.openWinAnim;
}
