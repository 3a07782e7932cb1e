/*
 * Event arguments reporting an item id together with a success flag, both held in public fields.
 */
using System;

public class PromptShoppingResultArgs : EventArgs
{
    public bool success;
    public int itemid;
    public PromptShoppingResultArgs(int itemid,bool success)
    {
        this.itemid = itemid;
        this.success = success;

    }
}

/// <summary>
/// Adds nothing to its base; the distinct type is its only difference from a shopping result.
/// </summary>
public class PromptExchangeResultArgs : PromptShoppingResultArgs
{
    public PromptExchangeResultArgs(int itemid, bool success) :
        base(itemid, success)
    {
        
    }
}
