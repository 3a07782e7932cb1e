/*
 * Event argument carrying one item id, set at construction and exposed read-only.
 */
using System;

public class MedalItemChangedArgs : EventArgs
{
    int item_id;
    public MedalItemChangedArgs(int item_id)
    {
        this.item_id = item_id;
    }
    public int ItemId
    {
        get
        {
            return item_id;
        }
    }
}
