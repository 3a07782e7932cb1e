/*
 * Drives a shop panel. On an open event it pulls the item list from the shop manager and fills one
 * cell per item. It then pads the grid to whole rows with placeholder cells and hides any spare
 * cells. Clicks are mapped back by position to the item id recorded during the last fill, and that
 * id goes to the shop manager's buy call. Purchase results arrive as an event and become a
 * system-information popup. CheckComponent sets the static instance, and InitUIComponent must run
 * before the open event because it captures the template icon name and hides the panel.
 */
using System;
using System.Collections.Generic;
using Common;
using UnityEngine;
//////////////////////////////////////////////////////////////////////////
public class UIShop : UIBase
{
	//////////////////////////////////////////////////////////////////////////
	private static UIShop instance = null;

	public UIPanel mainPanel;
	public UISprite closeBT;
	public UIScrollView itemList;
	public UITable itemTabel;
	/// <summary>
	/// Must hold at least one element, because index 0 is the template cloned by
	/// CheckUIShopItemCount and the source of the default icon name. Cells are matched to clicks by
	/// their position in this list.
	/// </summary>
	public List<UIShopItem> uiitems;
	private string defaultIconName;
	public GameObject foreGround;
	/// <summary>
	/// itemids[i] is the id shown in uiitems[i]. It is shorter than uiitems whenever placeholder or
	/// hidden cells exist, which is how clicks on those cells are ignored.
	/// </summary>
	private List<int> itemids;

	//////////////////////////////////////////////////////////////////////////
	public static UIShop Instance
	{
		get
		{
			return instance;
		}
	} 
	//////////////////////////////////////////////////////////////////////////
	public override bool CheckComponent()
	{
		if (null == mainPanel)
		{
			return false;
		}

		// Instance stays null until a panel is assigned, and OnDestroy clears it again.
		instance = this;

		return true;
	}
	//////////////////////////////////////////////////////////////////////////
	public override void SubscribeEvents()
	{
		foreach (UIShopItem item in uiitems)
		{
			UIEventListener.Get(item.gameObject).onClick += ItemBTOnClickDelegate;
		}

		UIEventListener.Get(closeBT.gameObject).onClick += CloseBTOnClickDelegate;

		Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>(enUIEventID.UIShop_Open, OpenUIShopEventHandle);
		Singleton<UIEventMgr>.Instance.EventPool.Subscribe<PromptShoppingResultArgs>(enUIEventID.UIShop_PromptShoppingResult, PromptShoppingResultEventHandle);
		Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>(enUIEventID.UI_CloseAll, CloseAllEventHandle);
	}
	//////////////////////////////////////////////////////////////////////////
	public override void InitUIComponent()
	{	
		InitLayout();

		itemTabel.hideInactive = false;
		// Captured before any item is filled, so placeholder cells later revert to the template's
		// original sprite.
		defaultIconName = uiitems[0].icon.spriteName;
		itemids = new List<int>();
		
		mainPanel.gameObject.SetActive(false);
	}
	//////////////////////////////////////////////////////////////////////////
	private void InitLayout()
	{
	}
	//////////////////////////////////////////////////////////////////////////
	public override void UnsubscribeEvents()
	{
		Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>
			(enUIEventID.UIShop_Open, OpenUIShopEventHandle);

		Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<PromptShoppingResultArgs>
			(enUIEventID.UIShop_PromptShoppingResult, PromptShoppingResultEventHandle);

		Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>
			(enUIEventID.UI_CloseAll, CloseAllEventHandle);
	}
	//////////////////////////////////////////////////////////////////////////
	void Update()
	{
	}
	//////////////////////////////////////////////////////////////////////////
    void OnDestroy()
    { 
		base.OnDestroy();

		instance = null;
	}
	//////////////////////////////////////////////////////////////////////////
	public bool isVisible()
	{
		return mainPanel.gameObject.activeInHierarchy;
	}
	//////////////////////////////////////////////////////////////////////////
	private void OpenUIShopEventHandle(object sender, System.EventArgs e)
	{
		List<ShopItemData> data_list = Singleton<ShopMgr>.Instance.get_item_list();
		itemids = new List<int>();
		
		// Grows the cell pool before indexing, so uiitems[i] below stays in range for every data
		// item and for the padding cells.
		CheckUIShopItemCount(data_list.Count);

		int i = 0;
		int c = data_list.Count;
		for (; i < c; i++)
		{
			ShopItemData data = data_list[i];
			UIShopItem item = uiitems[i];
			item.gameObject.SetActive(true);
			item.icon.spriteName = data.icon_id;
			item.description.text = data.desc;
			if (0 < data.duration)
			{
				item.time.text = data.duration.ToString() + "小时";
			}
			else
			{
				item.time.text = string.Empty;
			}

			if (0 < data.discount)
			{
				item.hotSellIcon.gameObject.SetActive(true);
				item.price.text = string.Empty;
				item.oldPrice.gameObject.SetActive(true);
				item.oldPrice.text = data.discount.ToString() + "元";
				item.newPrice.text = data.rmb.ToString() + "元";
			}
			else
			{
				item.hotSellIcon.gameObject.SetActive(false);
				item.price.text = data.rmb.ToString() + "元";
				item.oldPrice.gameObject.SetActive(false);
				item.oldPrice.text = string.Empty;
				item.newPrice.text = string.Empty;
			}

			itemids.Add(data.id);
		}

		// Rounds the filled count up to a multiple of the column count. With 3 columns and 7
		// items, c becomes 9, so cells 7 and 8 become placeholders with the default icon and no
		// id.
		if (0 != (c % itemTabel.columns))
		{
			c = (c / itemTabel.columns + 1) * itemTabel.columns;
		}

		for (; i < c; i++)
		{
			UIShopItem item = uiitems[i];
			item.gameObject.SetActive(true);
			item.icon.spriteName = defaultIconName;
			item.hotSellIcon.gameObject.SetActive(false);
			item.description.text = string.Empty;
			item.time.text = string.Empty;
			item.price.text = "???元";
			item.oldPrice.gameObject.SetActive(false);
			item.newPrice.text = string.Empty;
		}

		// Cells beyond the padded count are left over from earlier, larger lists and are hidden.
		c = uiitems.Count;
		for (; i < c; i++)
		{
			UIShopItem item = uiitems[i];
			item.gameObject.SetActive(false);
		}

		foreGround.gameObject.SetActive(false);
		mainPanel.gameObject.SetActive(true);
		// Relayout after the activation changes above, then scroll the list back to its start.
		itemTabel.Reposition();
		itemList.ResetPosition();
	}
	//////////////////////////////////////////////////////////////////////////
	private void CheckUIShopItemCount(int item_count)
	{
		int cur_count = uiitems.Count;
		// Target is the larger of the current pool and the item count, rounded up to whole rows.
		// For example, with 4 cells, 5 items and 2 columns, 5 rounds to 6, so 2 clones are made.
		// Because the max includes the current count, a pool that is not a multiple of the columns
		// also grows.
		int plus_count = Mathf.Max(cur_count, item_count);
		if (0 != (plus_count % itemTabel.columns))
		{
			plus_count = (plus_count / itemTabel.columns + 1) * itemTabel.columns;
		}

		if (plus_count <= cur_count)
		{
			return;
		}

		plus_count = plus_count - cur_count;
		for (; 0 < plus_count; --plus_count)
		{
			GameObject newGO = GameObject.Instantiate(uiitems[0].gameObject) as GameObject;
			newGO.gameObject.transform.parent = itemTabel.gameObject.transform;
			newGO.gameObject.transform.localScale = Vector3.one;
			UIShopItem compo = newGO.GetComponent<UIShopItem>();
			// Clones need their own click subscription, since SubscribeEvents only covered the
			// cells present at that time.
			UIEventListener.Get(compo.gameObject).onClick += ItemBTOnClickDelegate;
			uiitems.Add(compo);
		}
	}
	//////////////////////////////////////////////////////////////////////////
	private void PromptShoppingResultEventHandle(object sender, PromptShoppingResultArgs e)
	{
		// data.desc is read in both branches, so get_item must return an item for e.itemid.
		ShopItemData data = Singleton<ShopMgr>.Instance.get_item(e.itemid);

		string txt;
		if (e.success)
		{
			txt = string.Format("“{0}”购买成功", data.desc);
		}
		else
		{
			txt = string.Format("“{0}”购买失败", data.desc);
		}

		PopSystemInfoArgs args = new PopSystemInfoArgs(eSystemInformation.text, null, txt);
		Singleton<UIEventMgr>.Instance.EventPool.Fire<PopSystemInfoArgs>(enUIEventID.System_Pop_Information, args);
	}
	//////////////////////////////////////////////////////////////////////////
	private void CloseAllEventHandle(object sender, System.EventArgs e)
	{
		Exit();
	}
	//////////////////////////////////////////////////////////////////////////
	void ItemBTOnClickDelegate(GameObject go)
	{
		int count = uiitems.Count;
		int compo_index = -1;
		for (int i = 0; i < count; i++)
		{
			if (uiitems[i].gameObject == go)
			{
				compo_index = i;
				break;
			}
		}
		// A click on a placeholder cell has an index at or past itemids.Count and is dropped
		// without buying.
		if (-1 == compo_index)
		{
			return;
		}
		else if (compo_index >= itemids.Count)
		{
			return;
		}

		Singleton<ShopMgr>.Instance.buy(itemids[compo_index]);
	}
	//////////////////////////////////////////////////////////////////////////
	void CloseBTOnClickDelegate(GameObject go)
	{
		Exit();
	}
	//////////////////////////////////////////////////////////////////////////
	void Exit()
	{
		mainPanel.gameObject.SetActive(false);
	}
}
