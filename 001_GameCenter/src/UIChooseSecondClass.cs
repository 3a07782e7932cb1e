/*
 * Lists second-level question categories in pages of nine, taken either from one first-level
 * category or from the player's favourites. The panel is driven by events 73, 74, 76 and 9, which
 * are subscribed in SubscribeEvents and removed in UnsubscribeEvents; ShowFirstClass fires 71 to
 * go back. Both fill methods hide every container, then put one container per page into m_grid and
 * fill it. Each UISecondClassItem keeps its class id and, for favourites, its index in
 * FavoriteList; a click uses them to set the Questions ids and start a game.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Common;
#region Protobuf
using ProtoBuf;
#endregion

public class UIChooseSecondClass : UIBase {
	public UiSecondClassContainer prefab;
	public UIPagePoint points;
	public UIPlayTween m_play; 
	public UIPlayTween menuAnimFoward;
	public UIPlayTween menuAnimReverse;
	public UIScrollView m_scroll;
	/// <summary>
	/// Page i is always shown in containers[i], so this list needs at least as many entries as
	/// there are pages.
	/// </summary>
	public List<UiSecondClassContainer> containers;
	public UISprite text_title;
	public UITweener[] tweens;
	
	public UITiLi m_Tili;//体力值计算脚本对象
	
	private bool isShow = false;
	//试试grid
	public UIGrid m_grid;
	
	
	public override bool CheckComponent()
	{		
		return true;
	}
	
	public override void InitUIComponent()
	{
		gameObject.SetActive(false);
	}
	IEnumerator wait()
	{
		yield return new WaitForSeconds(0.1f);
		this.gameObject.SetActive(false);
	}
	
	//注册监听事件
	public override void SubscribeEvents()
	{
		//监听显示2级类别
		Singleton<UIEventMgr>.Instance.EventPool.Subscribe<SecondClassArgs>(73, ShowSecondClassHandler);
		//监听2级类别返回1级类别
		Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>(74, ReturnSecondClassHandler);
		Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>(76, ShowFavoriteClassHandler);

		Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>(9, PlayMenuToolAnimHandler);
	}
	
	public override void UnsubscribeEvents()
	{
		Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<SecondClassArgs>(73, ShowSecondClassHandler);
		Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>(74, ReturnSecondClassHandler);
		Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>(76, ShowFavoriteClassHandler);
		Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>(9, PlayMenuToolAnimHandler);
	}
	
	
	/// <summary>
	/// The page count is (Count - 1) / 9 + 1. With 20 subclasses this is 19 / 9 + 1 = 3 pages,
	/// holding 9, 9 and 2 items. With 0 subclasses, C# integer division truncates -1 / 9 to 0, so
	/// one empty page is still shown.
	/// </summary>
	public void Init(int id)
	{
		foreach (UiSecondClassContainer container in containers)
		{
			// Moving every container out of m_grid first means the grid later lays out only the
			// pages used by this fill.
			container.gameObject.transform.parent = this.gameObject.transform;
			container.gameObject.SetActive(false);
		}
		QuestionFirstClass first_class = Singleton<QuestionBank>.Instance.find_first_class(id);
		
		List<QuestionSecondClass> second_classes = first_class.get_subclass_list();
		points.Init((second_classes.Count -1)/9 + 1);
		for (int i = 0; i < (second_classes.Count -1)/9 + 1; ++i)
		{
			List<QuestionSecondClass> vec = new List<QuestionSecondClass>();
			for (int j = 0; j < 9; ++j)
			{
				if (i * 9 + j < second_classes.Count)
				{
					vec.Add(second_classes[i * 9 + j]);				
				}
			}
			
			// Only filled pages are moved under the grid, so the grid's Reposition arranges just
			// these pages.
			containers[i].gameObject.transform.parent  = m_grid.gameObject.transform;
			
			containers[i].gameObject.SetActive(true);
			containers[i].Init(vec, false); 			
		}
	}
	
	public void InitFavoriteClass()
	{
		foreach (UiSecondClassContainer container in containers)
		{
			container.gameObject.transform.parent = this.gameObject.transform;
			container.gameObject.SetActive(false);
		}
		
		List<QuestionSecondClass> second_classes = new List<QuestionSecondClass>();
		for (int i = 0; i < LocalPlayer.Instance.FavoriteList.Count; ++i)
		{
			// Entries are added in FavoriteList order, so item index i * 9 + j matches
			// FavoriteList[i * 9 + j]. UISecondClassItem.OnClick relies on this match.
			int first_id = LocalPlayer.Instance.FavoriteList[i].first_class_id;
			QuestionFirstClass first_class = Singleton<QuestionBank>.Instance.find_first_class(first_id);
			second_classes.Add(first_class.find_subclass(LocalPlayer.Instance.FavoriteList[i].second_class_id));
		}
		
		
		points.Init((second_classes.Count -1)/9 + 1);
		for (int i = 0; i < (second_classes.Count -1)/9 + 1; ++i)
		{
			List<QuestionSecondClass> vec = new List<QuestionSecondClass>();
			for (int j = 0; j < 9; ++j)
			{
				if (i * 9 + j < second_classes.Count)
				{
					vec.Add(second_classes[i * 9 + j]);				
				}
			}

			containers[i].gameObject.transform.parent  = m_grid.gameObject.transform;
			
			containers[i].gameObject.SetActive(true);
			// The favourite flag and the first index in the favourites differ from the page fill in
			// Init.
			containers[i].Init(vec, true, i * 9); 			
		}
	}
	
	IEnumerator setpoint()
	{
		yield return new WaitForSeconds(0.1f);
		points.change(0);
	}
	
	/// <summary>
	/// The panel is activated before Init fills it. The scroll bar is then set to 0 so that the
	/// first page is visible.
	/// </summary>
	public void ShowSecondClassHandler(object obj, SecondClassArgs args)
	{

			gameObject.SetActive(true);
			Init(args.first_class_id);
			// The title sprite is the first-level category's texture name, scaled by 0.8.
			text_title.spriteName = Singleton<QuestionBank>.Instance.find_first_class(args.first_class_id).ui_texture_name();
			text_title.scaleSprite(0.8f);
			m_play.OnClick();		
			m_scroll.horizontalScrollBar.value = 0.0f;
			isShow = true;
			GameCenterUI.Instance.SetState(eGamecenterState.ChooseSecondClass);
	}
	
	IEnumerator waitframe()
	{
		//第一帧这些scrollview还没有被setup
		yield return null;
		m_play.Play(true);
		m_scroll.horizontalScrollBar.value = 0.0f;
	}
	
	public void ShowFavoriteClassHandler(object sender, System.EventArgs args)
	{


		gameObject.SetActive(true);
		InitFavoriteClass();
		// The favourites screen uses a fixed title sprite name in place of a category texture.
		text_title.spriteName = "IQS_GameUI_Class_wodecai";
		text_title.scaleSprite(0.8f);
		m_play.Play(true);
		m_scroll.horizontalScrollBar.value = 0.0f;
		isShow = true;
		GameCenterUI.Instance.SetState(eGamecenterState.ChooseSecondClass);
	}
	
	public void OnFinished()
	{
	}
	
	/// <summary>
	/// Returning does not rebuild the pages, so the containers keep whatever the last fill put in
	/// them.
	/// </summary>
	public void ReturnSecondClassHandler(object obj, System.EventArgs args)
	{
		
		gameObject.SetActive(true);
		menuAnimReverse.OnClick();
		isShow = true;
	}
	
	public void ShowFirstClass()
	{
		Singleton<UIEventMgr>.Instance.EventPool.Fire(71);
		isShow = false;
	}
	
	//播放菜单栏动画的监听方法
	public void PlayMenuToolAnimHandler(object obj, System.EventArgs args)
	{
		menuAnimFoward.OnClick();
	}
	
	public void Hide()
	{
		gameObject.SetActive(false);
	}
	
	
	/// <summary>
	/// Each container must carry a UIGridCenter component. The containers are repositioned first
	/// and the outer grid after them.
	/// </summary>
	public void Reposition(){
		foreach(UiSecondClassContainer container in containers){
			container.gameObject.GetComponent<UIGridCenter>().Reposition();
			
		}
		m_grid.Reposition();
	}
}

public class UISecondClassItem : MonoBehaviour
{
    public UISprite sprite;
    public UILabel text_name;

    private int m_secondClass_id;
    private bool m_favorite;
    public int m_index;

    /// <summary>
    /// When the item is a favourite, index is its position in LocalPlayer.Instance.FavoriteList.
    /// </summary>
    public void Init(QuestionSecondClass data ,bool faviorite , int index )
    {
        // An empty icon name leaves the sprite's current spriteName unchanged.
        if(data.icon_name() != string.Empty)
        {
         sprite.spriteName = data.icon_name();
         sprite.MakePixelPerfect();
        }
       
        text_name.text = data.name();
        m_secondClass_id = data.class_id();
        m_favorite = faviorite;
        m_index = index;
    }

    public void OnClick()
    {
        // With less than 1 TiLi, the NotEnoughTiLi popup is fired and the method returns before
        // any Questions id is changed.
        if(LocalPlayer.Instance.TiLi < 1)
        {
            Common.Singleton<UIEventMgr>.Instance.EventPool.Fire<PopSystemInfoArgs>((int)eUIEvents.e_Pop_System_Info, new PopSystemInfoArgs(eSystemInformation.NotEnoughTiLi, null));
            return ;
        }
        if( m_favorite )
        {
            // Only favourites set FirstClassId here, because they can come from different first
            // classes. For normal items FirstClassId is left as it was.
            Common.Singleton<Questions>.Instance.FirstClassId = LocalPlayer.Instance.FavoriteList[m_index].first_class_id;
        }
        Common.Singleton<Questions>.Instance.SecondClassId = m_secondClass_id;
        // The start-game event is fired only after both ids have been written.
        Common.Singleton<UIEventMgr>.Instance.EventPool.Fire((int)eUIEvents.e_StartGame);       
    }
    public void Update()
    {
    }
}

public class UiSecondClassContainer : MonoBehaviour
{
    public List<UISecondClassItem> Items;

    /// <summary>
    /// Every slot is hidden first, so slots beyond data.Count stay hidden; data longer than Items
    /// throws. first_index is the index of data[0] in the favourites.
    /// </summary>
    public void Init(List<QuestionSecondClass> data , bool favorite = false, int first_index = 0)
    {
        foreach(var item in Items)
        {
            item.gameObject.SetActive(false);
        }
        // Indices continue across pages. For example, on the favourites page with i = 2,
        // first_index is 18, so data[3] gets index 21.
        for(int i = 0;i < data.Count;i++)
        {
            Items[i].gameObject.gameObject.SetActive(true);
            Items[i].Init(data[i] , favorite , first_index + i);
        }
    }
}
