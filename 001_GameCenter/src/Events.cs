/// <summary>
/// Names that the question screen give UIEvents ids.
/// Each is the UIEvents member of the same event, so sender and subscriber meet in the pool.
/// </summary>
public static class Events
{
    public const int CloseALL = (int)UIEvents.CloseAll;
    public const int StartQA = (int)UIEvents.StartQA;
}
