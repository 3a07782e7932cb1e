/// <summary>
/// Names that the shop give UIEvents ids.
/// Each is the UIEvents member of the same event, so sender and subscriber meet in the pool.
/// </summary>
public static class enUIEventID
{
    public const int System_Pop_Information = (int)UIEvents.ShowPopSystemInfo;
    public const int UIShop_Open = (int)UIEvents.OpenUIShop;
    public const int UIShop_PromptShoppingResult = (int)UIEvents.PromptShoppingResult;
    public const int UI_CloseAll = (int)UIEvents.CloseAll;
}
