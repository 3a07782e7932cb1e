/// <summary>
/// Plain data record of ids, codes and order type for one order, with no logic.
/// </summary>
public class AppStoreReceipt
{
    public int unique_id;
    public uint account_id;
    public string payCode;
    public string orderID;
    public string tradeID;
    public string orderType;
}
