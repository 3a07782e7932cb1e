/*
 * Drives the medal exchange window, which lists exchangeable items in a grid of reusable slots.
 * When the open event fires, it reads the item list from MedalExchageMgr and fills one slot per
 * item. It fills the rest of the last row with placeholder slots, hides any spare slots and shows
 * the panel. The list itemids maps each filled slot index to its item id. The item-change handler
 * and click handling both rely on that mapping. A click checks the item's used flag and the
 * player's coin count before asking the manager to buy it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;

using UnityEngine;

public class UIExchange : UIBase
{

    /// <summary>
    /// Set only by CheckComponent once mainPanel is present, and cleared in OnDestroy, so Instance
    /// is null before that check passes and after destruction.
    /// </summary>
    private static UIExchange instance;


    public UIPanel mainPanel;
    public UISprite closeBT;
    
    public UIScrollView itemList;
    public UITable itemTabel;
    
    /// <summary>
    /// Slot pool aligned by index with itemids. Element 0 serves as the clone template and as the
    /// source of the default icon, so the list must hold at least one slot. It only grows and never
    /// shrinks.
    /// </summary>
    public List<UIExchangeItem> uiitems;

    public UIExchange() : base()
    {
    }


	/// <summary>
	/// Captured from slot 0 at init, before any open overwrites that slot's sprite, so placeholder
	/// slots keep the template's original icon.
	/// </summary>
	private string defaultIconName;

    public UILabel medalText;

    public GameObject foreGround;  //前景

    /// <summary>
    /// Item id of each filled slot, at the same index as its slot in uiitems. It is replaced on
    /// every open, and placeholder and hidden slots have no entry.
    /// </summary>
    private List<int> itemids;


	public static UIExchange Instance
	{
		get{
			return instance;
		}
	
	}

    /**
	 * 检查UI组件.
	 */
    public override bool CheckComponent()
    {
		// Leaving instance unset on failure keeps Instance null for a window without its main
		// panel.
		if(null == mainPanel)
		{
			return false;
		}
		instance = this;


        return true;
    }


    /**
	 * 订阅事件,
	 */
    public override void SubscribeEvents()
    {
		foreach(UIExchangeItem item in uiitems){
			// Hooks only the slots that exist at subscription time; clones made later attach their
			// own listener when created.
			UIEventListener.Get(item.gameObject).onClick += ItemBTOnClickDelegate;
		}

        UIEventListener.Get(closeBT.gameObject).onClick += CloseBTOnClickDelegate;

		
        Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<EventArgs>(EventDefineDynamicUI.OpenUIExchangeEvent, OpenUIExchangeEventHandle);
        Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<MedalItemChangedArgs>(EventDefineDynamicUI.MedalItemChangedEvent, MedalItemChangedEventHandle);
        Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<EventArgs>(EventDefine.MedalChanged, Refresh_MedalEventHandle);
        Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<PromptExchangeResultArgs>(EventDefineDynamicUI.PromptExchangeResultEvent, PromptExchangeResultEventHandle);
        Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<EventArgs>(EventDefine.CloseAllUIWindows, CloseAllEventHandle);
    }

    /**
	 * 初始化UI组件.
	 */
    public override void InitUIComponent()
    {
		InitLayout();
        itemTabel.hideInactive = false;
        defaultIconName = uiitems[0].icon.spriteName;
        itemids = new List<int>();
        this.mainPanel.gameObject.SetActive(false);
    }

    private void InitLayout()
    {
		
	}



    /**
	 *  取消订阅事件.
	 */
    public override void UnsubscribeEvents()
    {
        Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<EventArgs>(EventDefineDynamicUI.OpenUIExchangeEvent, OpenUIExchangeEventHandle);
        Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<MedalItemChangedArgs>(EventDefineDynamicUI.MedalItemChangedEvent, MedalItemChangedEventHandle);
        Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<EventArgs>(EventDefine.MedalChanged, Refresh_MedalEventHandle);
        Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<PromptExchangeResultArgs>(EventDefineDynamicUI.PromptExchangeResultEvent, PromptExchangeResultEventHandle);
        Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<EventArgs>(EventDefine.CloseAllUIWindows, CloseAllEventHandle);
     }


    
    // Update is called once per frame
    void Update()
    {

    }

    void OnDestroy()
    {
        base.OnDestroy();
		instance = null;
    }


    public bool isVisible()
    {
        return this.mainPanel.gameObject.activeInHierarchy;
    }

	private void OpenUIExchangeEventHandle(System.Object sender, EventArgs e)
    {
        // Grows the pool first, so uiitems[i] is valid for every item and every padding slot
        // indexed below.
        List<MedalItem> itemlist = Common.Singleton<MedalExchageMgr>.Instance.get_item_list();
        itemids = new List<int>();
        CheckUIExchangeItemCount(itemlist.Count);
        int i = 0;
        int itemcount = itemlist.Count;

        for (; i < itemcount; i ++)
        {
            MedalItem mi = itemlist[i];

            medal_exchage_table_data meted = mi.info();
            UIExchangeItem uiei = uiitems[i];
            uiei.gameObject.SetActive(true);
            uiei.icon.spriteName = meted.icon_id;
            uiei.description.text = meted.desc;
            if (mi.AlreadyUsed)
            {
                uiei.changeIcon.gameObject.SetActive(true);
            }
            else
            {
                uiei.changeIcon.gameObject.SetActive(false);
            }
            uiei.price.text = meted.required_medal.ToString();
            // Adding in loop order keeps itemids[i] matched to uiitems[i].
            itemids.Add(mi.ItemId);
        }
		//补齐空白的.
		if(itemcount % itemTabel.columns != 0)
		{
            // Rounds up to a whole number of rows, e.g. 5 items with 4 columns gives (5/4+1)*4 =
            // 8, so slots 5 to 7 become placeholders.
            itemcount = (itemcount / itemTabel.columns + 1) * itemTabel.columns;
		}
		
		for(; i < itemcount; i++)
		{
            UIExchangeItem uiei = uiitems[i];
            uiei.gameObject.SetActive(true);
            uiei.icon.spriteName = defaultIconName;
            uiei.description.text = string.Empty;
            uiei.changeIcon.gameObject.SetActive(false);
            uiei.price.text = "???";
		}

        // Hides every slot past the padded rows, e.g. a pool of 12 with 8 in use hides slots 8 to
        // 11.
        itemcount = uiitems.Count;

        for (; i < itemcount; i++)
        {
            UIExchangeItem uiei = uiitems[i];
            uiei.gameObject.SetActive(false);
        }

        // The label shows GoldCoin, the same value the click handler compares against
        // required_medal.
        medalText.text = LocalPlayer.Instance.GoldCoin.ToString();



        foreGround.gameObject.SetActive(false);
        this.mainPanel.gameObject.SetActive(true);
        // Repositioning after the visibility changes lets the table lay out only the current
        // slots, and the scroll view then resets to its start.
        itemTabel.Reposition();
        itemList.ResetPosition();
    }

    private void MedalItemChangedEventHandle(System.Object sender, MedalItemChangedArgs e)
    {
        // While hidden, updates are skipped; the next open rebuilds every slot from the manager
        // anyway.
        if (false == this.isVisible())
        {
            return;
        }

  
        
        // Returns -1 when the changed item is not among the slots filled by the last open.
        int itemindex = itemids.IndexOf(e.ItemId);

        if (-1 == itemindex)
        {
            return;
        }

        UIExchangeItem uiei = uiitems[itemindex];

        MedalItem mi = Common.Singleton<MedalExchageMgr>.Instance.find_medal_item(e.ItemId);

        if(mi.AlreadyUsed)
        {
            uiei.changeIcon.gameObject.SetActive(true);
        }
        else
        {
            uiei.changeIcon.gameObject.SetActive(false);
        }

    }

    private void PromptExchangeResultEventHandle(System.Object sender, PromptShoppingResultArgs e)
    {
        // The item's desc is quoted inside a success or failure message, which is shown through
        // the PopTextByCode event.
        medal_exchage_table_data meted = Common.Singleton<MedalExchageMgr>.Instance.get_item_info(e.itemid);
        
        string text;
        if (e.success)
        {
            text = string.Format("“{0}”兑换成功",  meted.desc);
        }
        else
        {
            text = string.Format("“{0}”兑换失败", meted.desc);
        }

        Common.Singleton<UIEventMgr>.Instance.EventPool.Fire<PopSystemInfoArgs>(EventDefine.PopTextByCode, new PopSystemInfoArgs(eSystemInformation.text, null, text));
    }

    private void Refresh_MedalEventHandle(System.Object sender, EventArgs e)
    {
        if (false == this.isVisible())
        {
            return;
        }
        medalText.text = LocalPlayer.Instance.GoldCoin.ToString();
    }

    private void CheckUIExchangeItemCount(int item_count)
    {
        int oldiccount = uiitems.Count;
        // Example: 6 slots, 9 items and 4 columns gives max 9, rounded to 12, so 6 clones are
        // made; 3 items would give 6, rounded to 8, adding 2.
        int neediccount = Mathf.Max(oldiccount, item_count);

        //补齐空白的.
        if (neediccount % itemTabel.columns != 0)
        {
            neediccount = (neediccount / itemTabel.columns + 1) * itemTabel.columns;
        }

        if (neediccount <= oldiccount)
        {
            return;
        }

        // Each clone copies slot 0, including whatever it currently displays; the open handler
        // overwrites every slot it uses.
        for (int i = neediccount - oldiccount; 0 < i; i--)
        {
            GameObject go = UnityEngine.Object.Instantiate(uiitems[0].gameObject) as GameObject;
            // Parenting under the table puts clones in its layout. The scale is reset to one so
            // the clone keeps its unit local scale under the table.
            go.transform.parent = itemTabel.transform;
            go.transform.localScale = Vector3.one;
            UIExchangeItem tempItem = go.GetComponent<UIExchangeItem>();
            UIEventListener.Get(tempItem.gameObject).onClick += ItemBTOnClickDelegate;
            uiitems.Add(tempItem);
        }
    }


    private void CloseAllEventHandle(System.Object sender, EventArgs e)
    {
        Exit();
    }





	private void ItemBTOnClickDelegate(GameObject go)
    {

        //找到对应的物品
        int i = 0;
        int itemindex = -1;
        for (; i < uiitems.Count; i++)
        {
            if (uiitems[i].gameObject == go)
            {
                itemindex = i;
                break;
            }
        }

        if (-1 == itemindex)
        {
            return;
        }

        // Placeholder slots sit beyond the itemids range, so clicking them does nothing.
        if (itemindex >= itemids.Count)
        {
            return;
        }
        MedalItem mi = Common.Singleton<MedalExchageMgr>.Instance.find_medal_item(itemids[itemindex]);

        // An already exchanged item ignores the click with no message. Too few coins shows the
        // NotEnoughMedal popup, and otherwise a buy request goes to the manager.
        if(mi.AlreadyUsed)
        {
            return;
        }

        if (LocalPlayer.Instance.GoldCoin < mi.info().required_medal)
        {
            Common.Singleton<UIEventMgr>.Instance.EventPool.Fire<PopSystemInfoArgs>(EventDefine.PopTextByCode, new PopSystemInfoArgs(eSystemInformation.NotEnoughMedal, null));
            return;
        }
        Common.Singleton<MedalExchageMgr>.Instance.buy(itemids[itemindex]);
    }

    private void CloseBTOnClickDelegate(GameObject go)
    {

        Exit();
    }

    private void Exit()
    {
        // Only hides the panel. Subscriptions stay active, so the medal handlers keep receiving
        // events but return early while hidden.
        this.mainPanel.gameObject.SetActive(false);

    }


}
