/*
 * Shows the city page of a paged picker, opened and closed through the shared UI event pool. On
 * open_city_ui it fetches the city's sub classes from LoginManager and grows or shrinks the grid
 * to one page per nine entries. It then gives each page its slice through cityItem and sets the
 * page dots to the page count. The back button hides this page and the menu tool, restores the
 * tool's bottom buttons, and fires open_province_sex_ui in province mode so that the province
 * picker takes over.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;
using System;

public class UIChooseCity : MonoBehaviour
{
    public UIGrid m_grid_object;
    public UIScrollView m_scroll_view_object;
    public GameObject m_city_object;
    public UIButton m_back_btn;
    public UIPagePoint m_page_point_object;
    public GameObject m_circle_bg;
	public GameObject m_main_menu_tool;

    void Awake()
    {
        // Subscribing in Awake, before the object hides itself, lets the open event reach this
        // page while it is inactive; OnDestroy removes the same handlers.
        UIEventMgr.Instance.EventPool.Subscribe<OpenCityUIArgs>((int)EventId.open_city_ui, open_city_handler);
        UIEventMgr.Instance.EventPool.Subscribe<EventArgs>((int)EventId.close_city_ui, close_choose_city_handler);
        gameObject.SetActive(false);
    }

    void OnDestroy()
    {
        UIEventMgr.Instance.EventPool.Unsubscribe<OpenCityUIArgs>((int)EventId.open_city_ui, open_city_handler);
        UIEventMgr.Instance.EventPool.Unsubscribe<EventArgs>((int)EventId.close_city_ui, close_choose_city_handler);
    }

    public void open_city_handler(object sender,OpenCityUIArgs args)
    {
        gameObject.SetActive(true);
        // Each open starts at the first page.
        m_scroll_view_object.horizontalScrollBar.value = 0.0f;
        m_circle_bg.gameObject.SetActive(true);

	    m_main_menu_tool.gameObject.SetActive(true);
        m_main_menu_tool.gameObject.GetComponent<UIMainMenuTool>().HideBottomButtom(); 
        List<subClass> subClassList = LoginManager.Instance.get_sub_class_list(0,args.get_city_id());
        int listLength = subClassList.Count;
        UIGrid m_local_grid_object = this.m_grid_object.transform.GetComponent<UIGrid>();
        List<GameObject> current_grid_items = m_local_grid_object.get_child_object_list();
        int current_grid_items_count = current_grid_items.Count;
        int colomIndex = 0;
        // Pages hold nine entries, rounded up: 20 entries give 20 / 9 + 1 = 3 pages, 18 give
        // exactly 2, and 0 give 0, which deletes every page.
        if (subClassList.Count % 9 == 0)
        {
            colomIndex = subClassList.Count / 9;
        }
        else
        {
            colomIndex = subClassList.Count / 9 + 1;
        }
        if (colomIndex > current_grid_items_count)
        {
            for (int i = current_grid_items_count; i < colomIndex; ++i)
            {                
                m_grid_object.AddItem(m_city_object);
            }
        }
        else if(colomIndex < current_grid_items_count)
        {
            // Surplus pages are removed from the end, so the first colomIndex pages stay.
            for (int i = current_grid_items_count-1; i >= colomIndex; --i)
            {
                m_local_grid_object.deleteItem(i);
            }
        }
        else
        { }
        // Reread after AddItem or deleteItem so the pages match the new page count.
        current_grid_items = m_local_grid_object.get_child_object_list();

        for (int i = 0; i < colomIndex; ++i)
        {
            // Slice size: a single page takes the whole list, the last of several pages takes the
            // remainder (20 entries, page 2: 20 - 18 = 2), and every other page takes nine, so
            // GetRange stays inside the list.
            int firstRange = 0;
            if (colomIndex == 1)
            {
                firstRange = subClassList.Count;
            }
            else if (i == (colomIndex - 1))
            {
                firstRange = subClassList.Count - i * 9;
            }
            else
            {
                firstRange = 9;
            }
            List<subClass> m_local_sub_class_list = subClassList.GetRange(i * 9, firstRange);
            cityItem currentItem = current_grid_items[i].gameObject.transform.GetComponent<cityItem>();
            currentItem.show_inormation_about_city(m_local_sub_class_list);
        }

        // The page dots are rebuilt to match the new page count.
        m_page_point_object.Init(colomIndex);
    }

    public void back_btn_handler()
    {        
        m_main_menu_tool.gameObject.GetComponent<UIMainMenuTool>().ShowBottomButtom();
        m_circle_bg.gameObject.SetActive(false);
        m_main_menu_tool.gameObject.SetActive(false);
        gameObject.SetActive(false);
        UIEventMgr.Instance.EventPool.Fire<openProvinceSexUIArgs>((int)EventId.open_province_sex_ui, new openProvinceSexUIArgs(sexType.Null, false));
    }

    public void close_choose_city_handler(object sender, EventArgs args)
    {

        gameObject.SetActive(false);
    }
}
