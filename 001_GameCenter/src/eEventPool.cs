/// <summary>
/// Names that the battle states give UIEvents ids.
/// Each is the UIEvents member of the same event, so sender and subscriber meet in the pool.
/// </summary>
public static class eEventPool
{
    public const int e_ClosePopAcceptInfo = (int)UIEvents.closePopAcceptInfo;
    public const int e_ClosePopCountdown = (int)UIEvents.closeCountDown;
    public const int e_PopAcceptInfo = (int)UIEvents.ShowPopAcceptInfo;
    public const int e_PopCountdown = (int)UIEvents.openCountDown;
    public const int e_PopSystemInfo = (int)UIEvents.ShowPopSystemInfo;
}
