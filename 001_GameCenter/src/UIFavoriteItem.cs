/*
 * Clicking the favorites entry fires events that open the favorite-refresh dialog and hide the
 * category chooser.
 */
using UnityEngine;
using System;

public class UIFavoriteItem : MonoBehaviour
{

    public void OnClick()
    {
        UIEventMgr.Instance.EventPool.Fire((Int32)UIEvent.ShowFavoriteRefreshDialog);
        UIEventMgr.Instance.EventPool.Fire((Int32)UIEvent.HideChooseFirstClass);
    }

    public void Init()
    {

    }

}
