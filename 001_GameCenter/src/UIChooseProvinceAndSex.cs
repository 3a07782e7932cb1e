/*
 * Drives the picker page that lists either provinces or sex options, six to a page, and the item
 * that fills one page of buttons. The open_province_sex_ui event carries a flag. False lists the
 * super classes of the first main class; true lists the sub classes under the chosen sex and
 * records that sex as an id on LoginManager. The handler resizes the grid to the page count and
 * passes each ProvinceAndSexItem its slice, which sets labels and button ids and hides unused
 * buttons. Opening the city page closes this one through the same event pool.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;
using System;

/// <summary>
/// One page of the picker: label i and button i show entry i, matched by index.
/// </summary>
public class ProvinceAndSexItem : MonoBehaviour
{
    public List<UILabel> m_lable_list;
    public List<province_btn> m_btn_list;

    /// <summary>
    /// The list must be no longer than the label and button lists. Every button is reactivated
    /// first, so a page that showed fewer entries last time can show more. Buttons past the end of
    /// the list are then hidden again; for example, 2 entries on a 6-button page leave 4 hidden.
    /// </summary>
    public void show_inormation_about_pro(List<superClass> current_province_list)
    {
        for (int i = 0; i < m_btn_list.Count; i++)
        {
            m_btn_list[i].gameObject.SetActive(true);
        }
        for (int i = 0; i < current_province_list.Count; i++)
        {
            m_lable_list[i].text = current_province_list[i].get_super_class_name();
            // Each button is given its entry's super class id, tagged as a province.
            m_btn_list[i].setID(current_province_list[i].get_super_class_id(), buttonType.Province);
        }
        if (m_btn_list.Count > current_province_list.Count)
        {
            for (int i = current_province_list.Count; i < m_btn_list.Count; i++)
            {
                m_btn_list[i].gameObject.SetActive(false);
            }
        }
    }

    public void show_inormation_about_sex(List<subClass> current_province_list)
    {
        for (int i = 0; i < m_btn_list.Count; i++)
        {
            m_btn_list[i].gameObject.SetActive(true);
        }
        for (int i = 0; i < current_province_list.Count; i++)
        {
            m_lable_list[i].text = current_province_list[i].get_class_name();
            // Same as the province path, but with sub class ids tagged as a sex choice.
            m_btn_list[i].setID(current_province_list[i].get_sub_class_id(), buttonType.Sex);
        }
        if (m_btn_list.Count > current_province_list.Count)
        {
            for (int i = current_province_list.Count; i < m_btn_list.Count; i++)
            {
                m_btn_list[i].gameObject.SetActive(false);
            }
        }
    }
}

public class UIChooseProvinceAndSex : MonoBehaviour
{
    public GameObject m_province_sex_object;
    public UIGrid m_grid_object;
    public UIScrollView m_ui_scroll_view_object;
    public UIButton m_back_btn;
    public UIPagePoint m_page_point;
    public GameObject m_circle_bg;
	public GameObject m_main_menu_tool;

    void Awake()
    {
        UIEventMgr.Instance.EventPool.Subscribe<openProvinceSexUIArgs>((int)EventId.open_province_sex_ui, open_province_sex_ui_handler);
        // Listening to open_city_ui closes this page whenever the city page opens.
        UIEventMgr.Instance.EventPool.Subscribe<OpenCityUIArgs>((int)EventId.open_city_ui, close_province_sex_ui_handler);
        UIEventMgr.Instance.EventPool.Subscribe<EventArgs>((int)EventId.close_province_sex_ui, close_province_sex_ui_handler);

        gameObject.SetActive(false);
    }

    void OnDestroy()
    {
        UIEventMgr.Instance.EventPool.Unsubscribe<openProvinceSexUIArgs>((int)EventId.open_province_sex_ui, open_province_sex_ui_handler);
        UIEventMgr.Instance.EventPool.Unsubscribe<OpenCityUIArgs>((int)EventId.open_city_ui, close_province_sex_ui_handler);
        UIEventMgr.Instance.EventPool.Unsubscribe<EventArgs>((int)EventId.close_province_sex_ui, close_province_sex_ui_handler);
    }


    public void open_province_sex_ui_handler(object sender, openProvinceSexUIArgs args)
    {
        gameObject.SetActive(true);
        m_ui_scroll_view_object.horizontalScrollBar.value = 0.0f;
        m_circle_bg.gameObject.SetActive(true);
		m_main_menu_tool.gameObject.SetActive(true);
        m_main_menu_tool.gameObject.GetComponent<UIMainMenuTool>().HideBottomButtom(); 
        List<mainClass> mainClassList = LoginManager.Instance.get_main_class_list();
        List<superClass> superClassList = null;
        List<subClass> subClassList = null;
        int listLength = 0;
        // Sex mode reads the second main class. Its super class list is indexed by sex: Male at 0
        // with id 1, Female at 1 with id 2, Indifference at 2 with id 3.
        if (args.get_sex_args() == true)
        {
            superClassList = mainClassList[1].get_super_class_list();
            switch (args.get_sex_type_args())
            {
                case sexType.Female:
                    subClassList = superClassList[1].get_sub_class_list();
                    LoginManager.Instance.sex_type_id = 2;
                    break;
                case sexType.Male:
                    subClassList = superClassList[0].get_sub_class_list();
                    LoginManager.Instance.sex_type_id = 1;
                    break;
                case sexType.Indifference:
                    subClassList = superClassList[2].get_sub_class_list();
                    LoginManager.Instance.sex_type_id = 3;
                    break;
                default:
                    break;
            }
            listLength = subClassList.Count;
        }
        else
        {
            // Province mode lists the first main class's super classes directly.
            superClassList = mainClassList[0].get_super_class_list();            
            listLength = superClassList.Count;
        }
        
        UIGrid m_grid = m_grid_object.gameObject.GetComponent<UIGrid>();
        int colomIndex = 0;
        // Six entries per page, rounded up: 14 entries give 14 / 6 + 1 = 3 pages, holding 6, 6 and
        // 2.
        if (listLength % 6 == 0)
        {
            colomIndex = listLength / 6;
        }
        else
        {
            colomIndex = listLength / 6 + 1;
        }


        int current_grid_items_count = m_grid.get_current_ui_grid_child_count();
        List<GameObject> current_grid_items = m_grid.get_child_object_list();

        if (colomIndex > current_grid_items_count)
        {
            for (int i = current_grid_items_count; i < colomIndex; ++i)
            {
                m_grid_object.AddItem(m_province_sex_object);
            }
        }
        else if (colomIndex < current_grid_items_count)
        {
            // Extra pages are removed from the last index down, leaving the first colomIndex
            // pages.
            for (int i = current_grid_items_count - 1; i >= colomIndex; --i)
            {
                m_grid.deleteItem(i);
            }
        }
        else
        { }
        // Reread after AddItem or deleteItem so the pages match the new page count.
        current_grid_items = m_grid.get_child_object_list();

        for (int i = 0; i < colomIndex; ++i)
        {
            ProvinceAndSexItem currentItem = current_grid_items[i].gameObject.transform.GetComponent<ProvinceAndSexItem>();
            int firstRange = 0;
            if (colomIndex == 1)
            {
                firstRange = listLength;
            }
            else if (i == (colomIndex - 1))
            {
                firstRange = listLength - i * 6;
            }
            else
            {
                firstRange = 6;
            }

            // The same flag chooses which list is sliced and which fill method the page uses.
            if (args.get_sex_args() == true)
            {
                List<subClass> m_local_sub_class_list = subClassList.GetRange(i * 6, firstRange);
                currentItem.show_inormation_about_sex(m_local_sub_class_list);
            }
            else
            {
                List<superClass> m_local_super_class_list = superClassList.GetRange(i * 6, firstRange);
                currentItem.show_inormation_about_pro(m_local_super_class_list);
            }
        }
        m_page_point.Init(colomIndex);
    }


    /// <summary>
    /// 关闭本界面
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public void close_province_sex_ui_handler(object sender, EventArgs args)
    {
        gameObject.SetActive(false);
    }

    public void m_back_btn_handler()
    {
        gameObject.SetActive(false);
		m_main_menu_tool.gameObject.GetComponent<UIMainMenuTool>().ShowBottomButtom();
        m_circle_bg.gameObject.SetActive(false);
		m_main_menu_tool.gameObject.SetActive(false);
        // Where back leads depends on the main menu's flag: to the register flow when player info
        // is not being edited, otherwise to the player head view.
        if (UIPlayerMainMenu.instance.is_modefiy_player_information == false)
        {
            UIEventMgr.Instance.EventPool.Fire((int)EventId.ReturnRegisterUI);
        }
        else
        {
            UIEventMgr.Instance.EventPool.Fire((int)EventId.ShowPlayerHead);
        }
    }
}
