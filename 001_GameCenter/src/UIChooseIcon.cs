/*
 * Shows the player's selectable icons in pages of four. UIChooseIcon caches the icon list in
 * Awake. On the open event it sizes its grid to one IconItem page per four icons, adding or hiding
 * pages, then hands each page its slice of the list. IconItem writes sprite names and button IDs
 * for its slice and hides unused button slots.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class IconItem : MonoBehaviour
{
	public List<UISprite> m_player_icons_list;
	public List<province_btn> m_icon_button_list;
	public List<GameObject> m_parent_icon_button_list;
	
	/// <summary>
	/// When called from UIChooseIcon, current_icon_list holds at most four icons, and each of the
	/// three lists must have at least that many entries.
	/// </summary>
	public void refresh_player_icons_list(List<Icon> current_icon_list)
	{
		for(int index = 0; index < current_icon_list.Count; index ++)
		{
			UISprite sprite = m_player_icons_list[index].gameObject.transform.GetComponent<UISprite>();
			sprite.spriteName = current_icon_list[index].return_icon_name();

		}

		for(int index = 0; index < current_icon_list.Count; index ++)
		{
			m_icon_button_list[index].setID(current_icon_list[index].return_icon_id(),buttonType.Icon);
		}

		// Slots past the slice are hidden through their parent objects; for example, a two-icon
		// slice hides slots 2 and 3.
		if(m_icon_button_list.Count > current_icon_list.Count)
		{
            for (int index = current_icon_list.Count; index < m_icon_button_list.Count; index++)
            {
				m_parent_icon_button_list[index].gameObject.SetActive(false);
			}
		}
		else{

		}


	}
}

public class UIChooseIcon : MonoBehaviour {
    public UIGrid m_ui_grid_object;
	private List<Icon> m_icon_list;
	public GameObject m_icon_item;
    public GameObject m_circle_bg;
    public GameObject m_main_menu_tool;
    public UIPagePoint m_page_point;
	

	// Use this for initialization
	void Awake () {
        Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>((uint)UIEventType.Type_OpenSelectedIcon, this.open_selected_icon_handler);
        Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>((uint)UIEventType.Type_CloseSelectedIcon, this.close_selected_icon);
        // Starts hidden but stays subscribed because Awake has already run. The icon list is read
        // only here and is not reloaded on later opens.
        this.gameObject.SetActive(false);
        m_icon_list = Common.Singleton<LoginManager>.Instance.return_player_icon();
	}

    void OnDestroy()
    {
        Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>((uint)UIEventType.Type_OpenSelectedIcon, this.open_selected_icon_handler);
        Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>((uint)UIEventType.Type_CloseSelectedIcon, this.close_selected_icon);

    }

    public void open_selected_icon_handler(object sender, System.EventArgs args)
    {
        this.gameObject.SetActive(true);
        m_circle_bg.gameObject.SetActive(true);
        m_main_menu_tool.gameObject.SetActive(true);
        m_main_menu_tool.gameObject.transform.GetComponent<UIMainMenuTool>().HideBottomButtom();
		int num_ui_grid = 0;
		// The page count is the icon count divided by four, rounded up: 10 icons give 10 / 4 + 1 =
		// 3 pages, and 8 icons give 2.
		if(m_icon_list.Count % 4 == 0)
		{
			num_ui_grid = m_icon_list.Count/4;
		}
		else
		{
			num_ui_grid = m_icon_list.Count/4 + 1;
		}

		UIGrid current_ui_grid = m_ui_grid_object.gameObject.transform.GetComponent<UIGrid>();
		int local_children_count = current_ui_grid.get_current_ui_grid_child_count();
		List<GameObject> current_ui_grid_child = current_ui_grid.get_child_object_list();
		// Grows the grid by adding items from m_icon_item, or hides surplus pages, so that only
		// num_ui_grid pages are used.
		if(num_ui_grid > local_children_count)
		{


			for(int index = local_children_count; index < num_ui_grid; index ++)
			{
				m_ui_grid_object.AddItem(m_icon_item);
			}


		}
		else if(local_children_count > num_ui_grid)
		{
			for(int index = num_ui_grid; index < local_children_count; index ++)
			{
				current_ui_grid_child[index].gameObject.SetActive(false);
			}
		}
		else
		{

		}
		for(int index = 0; index < num_ui_grid; index ++)
		{

			// The child list is fetched again on each pass because AddItem may have added children
			// after the earlier fetch.
			List<GameObject> current_ui_grid_child_new = m_ui_grid_object.gameObject.transform.GetComponent<UIGrid>().get_child_object_list();
			current_ui_grid_child_new[index].SetActive(true);
			IconItem controller = current_ui_grid_child_new[index].gameObject.transform.GetComponent<IconItem>();
			int single_num = 0;
			// Every page but the last takes four icons and the last takes the remainder. For
			// example, 10 icons leave 10 - 2 * 4 = 2 icons for page 2, and a single page takes
			// them all.
			if(num_ui_grid == 1)
			{
				single_num = m_icon_list.Count;
			}
			else if(index != num_ui_grid - 1)
			{
				single_num = 4;
			}
			else
			{
				single_num = m_icon_list.Count - index * 4;
			}
			List<Icon> single_icon_list = m_icon_list.GetRange(index * 4,single_num);
			controller.refresh_player_icons_list(single_icon_list);
			
		}
        m_page_point.Init(num_ui_grid);
    }
    /// <summary>
    /// Closes the icon chooser and returns either to the player main menu or to player-information
    /// output, depending on UIPlayerMainMenu's modify flag.
    /// </summary>
    public void back_player_main_menu()
    {
        this.gameObject.SetActive(false);
        m_circle_bg.gameObject.SetActive(false);
        m_main_menu_tool.gameObject.SetActive(false);
        m_main_menu_tool.gameObject.transform.GetComponent<UIMainMenuTool>().ShowBottomButtom();
        if (!UIPlayerMainMenu.instance.is_modefiy_player_information)
        {
            Common.Singleton<UIEventMgr>.Instance.EventPool.Fire((uint)UIEventType.Type_OpenPlayerMainMenu);
        }
        else
        {
            Common.Singleton<UIEventMgr>.Instance.EventPool.Fire((uint)UIEventType.Type_OutPutPlayerInformation);
        }


    }

    public void close_selected_icon(object sender, System.EventArgs args)
    {
        this.gameObject.SetActive(false);

    }
}
