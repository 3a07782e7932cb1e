/*
 * Shows the player's TiLi as current over limit and a countdown text, each refreshed by its own UI
 * event; the add button fires the event that opens the shop.
 */
using UnityEngine;
using System;

public class UITiLi : UIBase {
    public UILabel tili_num;
    public UILabel tile_cutDown;

    public override bool CheckComponent()
    {
        return true; 
    }

    public override void InitUIComponent()
    {
    }

    public override void SubscribeEvents()
    {
        UIEventMgr.Instance.EventPool.Subscribe<EventArgs>((uint)UIEvents.Refresh_TiLi, new EventHandler<EventArgs>(Refresh_TiLi_Handler));
        UIEventMgr.Instance.EventPool.Subscribe<Refresh_TiLi_CutDown_Args>((uint)UIEvents.Refresh_TiLi_CutDown, new EventHandler<Refresh_TiLi_CutDown_Args>(Refresh_TiLi_CutDownHandler));
    }

    public override void UnsubscribeEvents()
    {
        UIEventMgr.Instance.EventPool.Unsubscribe<EventArgs>((uint)UIEvents.Refresh_TiLi, new EventHandler<EventArgs>(Refresh_TiLi_Handler));
        UIEventMgr.Instance.EventPool.Unsubscribe<Refresh_TiLi_CutDown_Args>((uint)UIEvents.Refresh_TiLi_CutDown, new EventHandler<Refresh_TiLi_CutDown_Args>(Refresh_TiLi_CutDownHandler));
    }

    public void Refresh()
    {
        // For example, TiLi 3 with a limit of 5 reads "3/5".
        tili_num.text = LocalPlayer.Instance.TiLi.ToString() + "/" + LocalPlayer.Instance.TiLi_Limit.ToString();
    }

    public void Refresh_TiLi_Handler(object sender, EventArgs args)
    {
        Refresh();
    }

    /// <summary>
    /// Takes its text straight from the event args.
    /// </summary>
    public void Refresh_TiLi_CutDownHandler(object sender, Refresh_TiLi_CutDown_Args args)
    {
        // The countdown label may be unassigned; Unity's object test skips the update then.
        if (tile_cutDown)
        {
            tile_cutDown.text = args.Text;
        }
    }

    public void AddTili()
    {
		// Only fires the event; opening the shop is left to its subscribers.
		UIEventMgr.Instance.EventPool.Fire((uint)UIEvents.OpenUIShop);
    }
}
