/*
 * Share screen that shows screenshots on three carousel share items. Awake records the three slot
 * positions, subscribes open and close handlers to events 26 to 29, and hides itself. Each open
 * handler shows the panel, takes ScreenShot's list and calls print_data. print_data creates and
 * registers the items on the first call and reactivates them on later calls, then gives each
 * screenshot its own material and a scale fitted to its aspect ratio. The share buttons send the
 * index last tapped in front.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIShare : MonoBehaviour {
	
	// piece position calculate
	private List<Vector3>		m_vector3_list;
	public 	GameObject			m_share_object;
	
	public 	GameObject			m_ui_circle;
	
	private List<GameObject>	m_rotate_object_list = new List<GameObject>();
	
	/// <summary>
	/// Set by the open handlers and read by share_back_btn_handler.
	/// </summary>
	private bool				is_exam;
	
	public 	List<Material>		m_material_list;
	
	private List<ScreenData>	m_screen_data_list; 
	
	public	UIImageButton 		m_weixin_button;
	public  UIImageButton 		m_social_friend_button;
	public  UIImageButton 		m_weibo_button;

	/// <summary>
	/// Overwritten for each screenshot in print_data, so it ends with the last one's values;
	/// Share_Camera_Hit uses them for every item it enlarges.
	/// </summary>
	public 	float				x_scale;
	public  float				z_scale;

	/// <summary>
	/// Assigned in Awake and read by Share_Camera_Hit's tap animation.
	/// </summary>
	public static UIShare instance;

	void Awake()
	{
		instance = this;
		m_vector3_list = new List<Vector3>();
		// Slot order matters: index 0 is the front slot where Share_Camera_Hit accepts taps, and
		// ShareItem steps through these in list order, wrapping at both ends.
		m_vector3_list.Add(new Vector3(0, 0, -100));
		m_vector3_list.Add(new Vector3(100, 0, 0));
		m_vector3_list.Add(new Vector3(-100, 0, 0));
		Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>(26, open_ui_share_handler);
		Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>(27, close_ui_share_handler);
		
		Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>(28, open_exam_ui_share_handler);
		Common.Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>(29, close_exam_ui_share_handler);
		
		is_exam = false;
		// The panel hides itself only after subscribing, so the open events can show it again.
		this.gameObject.SetActive(false);
	}
	
	void OnDestroy()
	{
		// Removes the same four subscriptions that Awake made.
		Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>(26, open_ui_share_handler);
		Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>(27, close_ui_share_handler);
		
		Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>(28, open_exam_ui_share_handler);
		Common.Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>(29, close_exam_ui_share_handler);
	}
	
	public void open_ui_share_handler(object sender, System.EventArgs args)
	{
		is_exam = false;
		
		this.gameObject.SetActive(true);
		
		m_screen_data_list = ScreenShot.Instance.ScreenDataList;
		
		print_data();
	}
	
	public void close_ui_share_handler(object sender, System.EventArgs args)
	{
		this.gameObject.SetActive(false);
	}
	
	public void open_exam_ui_share_handler(object sender, System.EventArgs args)
	{
		is_exam = true;
		this.gameObject.SetActive(true);
		m_screen_data_list = ScreenShot.Instance.ScreenDataList;
		print_data();
	}
	
	public void close_exam_ui_share_handler(object sender, System.EventArgs args)
	{
		this.gameObject.SetActive(false);
	}
	
	public void share_back_btn_handler()
	{
		foreach(GameObject go in m_rotate_object_list)
		{
			go.gameObject.SetActive(false);
		}
		
		if(is_exam == true)
		{
			Common.Singleton<UIEventMgr>.Instance.EventPool.Fire(30);
		}
		
		else
		{
			Common.Singleton<UIEventMgr>.Instance.EventPool.Fire(30);
		}
		
		this.gameObject.SetActive(false);
	}
	
	public void print_data()
	{
		// Items are built only on the first open; later opens reactivate the items hidden by
		// share_back_btn_handler, and they keep their rotated positions.
		if(m_rotate_object_list.Count == 0)
		{
			int i = 0;
			
			foreach(Vector3 item_index in m_vector3_list)
			{
				GameObject rotate_object = Instantiate(m_share_object) as GameObject;
				ShareItem item_rotate = rotate_object.gameObject.transform.GetComponent<ShareItem>();
				// Each item gets its slot index as both its identity and its starting position,
				// and all the items share this one position list.
				item_rotate.install_index_of_current_item(i, m_vector3_list);
				
				// Registering the item makes DragItem move it with the rest of the carousel.
				Common.Singleton<ShareItemManager>.Instance.Add(item_rotate);
				
				m_rotate_object_list.Add(rotate_object);
				
				rotate_object.transform.parent = m_ui_circle.transform;
				
				rotate_object.transform.localPosition = item_index;
				
				rotate_object.transform.localScale = new Vector3(1, 1, 1);
				i++;
			}
		}
		
		else
		{
			foreach(GameObject go in m_rotate_object_list)
			{
				go.gameObject.SetActive(true);
			}
		}
		
		// Each screenshot needs its own material; when there are more screenshots than materials,
		// nothing is textured and only an error is logged.
		if(m_screen_data_list.Count > m_material_list.Count)
			Debug.LogError("texture count is larger than matrial");
		
		else
		{
			for(int i = 0; i < m_screen_data_list.Count ; i ++)
			{
				MeshRenderer renderer = m_rotate_object_list[i].gameObject.transform.GetComponent<MeshRenderer>();
				renderer.material = m_material_list[i];
				renderer.material.mainTexture = m_screen_data_list[i].texture;
				
				x_scale = 20;
				// Width is fixed at 20 and depth follows the aspect ratio; e.g. a 1080x1920
				// screenshot gives 20*1920/1080 ≈ 35.56, and because x_scale is a float the
				// fraction is kept.
				z_scale = x_scale * m_screen_data_list[i].texture.height / m_screen_data_list[i].texture.width;
				
				m_rotate_object_list[i].gameObject.transform.localScale = new Vector3(x_scale, 0, z_scale);
			}
		}
	}
	
	public void weixin_delegate()
	{
		// Passes the index last recorded by Share_Camera_Hit; the two buttons differ only in the
		// boolean they pass.
		ScreenShot.Instance.wx_share(Common.Singleton<ShareItemManager>.Instance.M_Share_Item_Index, false);
		Debug.LogError("weixin share");
	}
	
	public void weibo_delegate()
	{
		
	}
	
	public void socila_friend_delegate()
	{
		ScreenShot.Instance.wx_share(Common.Singleton<ShareItemManager>.Instance.M_Share_Item_Index, true);
		Debug.LogError("weixin share with friend circle");
	}
}
