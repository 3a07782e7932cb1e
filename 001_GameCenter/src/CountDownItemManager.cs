/*
 * Refreshes a row of buff slots whenever the shop-item open event fires. It hides every slot,
 * reads the current buff list from ShopMgr, then shows one slot per buff and passes that buff to
 * the slot's ItemAnimation.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class CountDownItemManager : MonoBehaviour {
	
	private List<Buff> cur_buffer_list = new List<Buff>();
    public List<GameObject> m_item_object_list = new List<GameObject>();
	
	// Use this for initialization
	void Awake () {
		Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>(eUIEvents.e_OpenShopItemEvent, open_item_animation_handler);
	}
	
	void OnDestroy () {
		Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>(eUIEvents.e_OpenShopItemEvent, open_item_animation_handler);
	}
	
	public void open_item_animation_handler(object sender, System.EventArgs args){
        
		// close all object
        foreach (GameObject obj in m_item_object_list)
        {    
            obj.gameObject.SetActive(false); 
        }

        // open current object
		cur_buffer_list = Common.Singleton<ShopMgr>.Instance.get_buff_list();
		
		// Buffs map to slots by index, so slot i shows buff i. The list needs at least as many
		// slots as there are buffs, and any extra slots stay hidden.
		for (int i=0; i<cur_buffer_list.Count; ++i)
		{
            m_item_object_list[i].gameObject.SetActive(true);
            ItemAnimation temp_animation_control = m_item_object_list[i].gameObject.transform.GetComponent<ItemAnimation>();
			temp_animation_control.show_item(cur_buffer_list[i]);
		}
	}
}
