/// <summary>
/// Names that the exchange screen give UIEvents ids.
/// Each is the UIEvents member of the same event, so sender and subscriber meet in the pool.
/// </summary>
public static class EventDefineDynamicUI
{
    public const int MedalItemChangedEvent = (int)UIEvents.MedalItemChanged;
    public const int OpenUIExchangeEvent = (int)UIEvents.OpenUIExchange;
    public const int PromptExchangeResultEvent = (int)UIEvents.PromptExchangeResult;
}
