/*
 * Singleton registry of the share items that UIShare creates. It also holds the index of the item
 * last tapped in the front slot, which the share buttons read.
 */
using UnityEngine;
using System.Collections.Generic;

public class ShareItemManager : Common.Singleton<ShareItemManager> {
	// a list to contain all item
	private List<ShareItem> 	m_share_item_list = new List<ShareItem>();
	
	public 	int M_Share_Item_Index
	{
		get{
			return m_share_item_index;
		}
		set{
			m_share_item_index = value;
		}
	}
	
	private int					m_share_item_index;
	
	public void Add(ShareItem item)
	{
		m_share_item_list.Add(item);
	}
	
	public List<ShareItem> return_share_item_list()
	{
		return m_share_item_list;
	}
	
	
}
