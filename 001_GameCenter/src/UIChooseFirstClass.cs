/*
 * Shows the question categories as horizontally scrolled pages of eight slots each. The first page
 * holds only seven categories and also receives the local player's favorites list. Show and the
 * show event make the panel visible, and enabling it runs Init. On first use Init clones one page
 * container per page into the grid; after that it only refreshes those same containers in page
 * order. The static isShow flag, set whenever the panel is shown, keeps Hide from deactivating it,
 * while the hide event plays the attached tween instead.
 */
using UnityEngine;
using System.Collections;
using System;
using Common;
using System.Collections.Generic;

public class UIChooseFirstClass : UIBase
{
    public UIFirstClassContainer prefab;

    public UIPagePoint points;

    public UIGrid m_grid;

    public UISprite bg;

    public UITweener[] tweens;

    /// <summary>
    /// One container per page, indexed by page number; Init's refresh path reuses them by that same
    /// index.
    /// </summary>
    public List<UIFirstClassContainer> m_containers;

    public UIPlayTween hide;

    public UITiLi m_tili;

    public UIScrollView m_scroll;

    /// <summary>
    /// Set after the first Init builds the page containers; from then on Init only refreshes them.
    /// </summary>
    private Boolean inited;

    /// <summary>
    /// Slots per page; page 0 keeps one slot back, so it holds pageContainNum - 1 categories.
    /// </summary>
    private Int32 pageContainNum = 8;

    public static bool isShow = false;

    public override bool CheckComponent()
    {
        return true;
    }

    public override void InitUIComponent()
    {
        this.gameObject.SetActive(false);       
    }

    /// <summary>
    /// When run as a coroutine, waits 0.1 seconds and then deactivates the panel.
    /// </summary>
    private IEnumerator wait()
    {
        yield return new WaitForSeconds(0.1f);
        this.gameObject.SetActive(false);
    }

    public override void SubscribeEvents()
    {
        UIEventMgr.Instance.EventPool.Subscribe<System.EventArgs>((Int32)UIEvent.ShowChooseFirstClass, ShowFirstClassHandler);
        UIEventMgr.Instance.EventPool.Subscribe<System.EventArgs>((Int32)UIEvent.HideChooseFirstClass, HideFirstClassHandler);
    }

    public override void UnsubscribeEvents()
    {
        UIEventMgr.Instance.EventPool.Unsubscribe<System.EventArgs>((Int32)UIEvent.ShowChooseFirstClass, ShowFirstClassHandler);
        UIEventMgr.Instance.EventPool.Unsubscribe<System.EventArgs>((Int32)UIEvent.HideChooseFirstClass, HideFirstClassHandler);
    }


    public void ShowFirstClassHandler(System.Object obj, System.EventArgs args)
    {
        this.gameObject.SetActive(true);

        // Resetting the horizontal scrollbar to 0 brings the view back to the first page each time
        // the panel opens.
        m_scroll.horizontalScrollBar.value = 0;

        isShow = true;
    }

    void OnEnable()
    {
        // Pages are built or refreshed only once the inherited started flag is set; an enable
        // before that skips Init.
        if(started)
        {
            Init();
        }
    }

    public void HideFirstClassHandler(System.Object obj, System.EventArgs args)
    {
        // Hiding goes through the tween trigger instead of SetActive, so the closing animation
        // plays.
        this.hide.OnClick();
    }

    public void Init()
    {
        List<QuestionFirstClass> classes = QuestionBank.Instance.QuestionDirectory;
                
        // 已经被初始化过了，只需要更新显示的Text即可
        if (inited)
        {
            // Page count is Count / 8 + 1. With 20 categories that gives 3 pages: page 0 takes
            // indices 0–6, page 1 takes 7–14 and page 2 takes 15–19. This path assumes the count
            // still matches the containers built earlier.
            for (Int32 i = 0; i < classes.Count / (pageContainNum) + 1; i++)
            {
                List<QuestionFirstClass> page_classes = new List<QuestionFirstClass>();
                if (i == 0)
                {
                    for (Int32 j = 0; j < pageContainNum - 1; j++)
                    {
                        page_classes.Add(classes[j]);
                    }   
                }
                else
                {
                    for (Int32 j = 0; j < pageContainNum; j++)
                    {
                        // Page i starts at index i * 8 - 1 because page 0 holds one fewer; the
                        // bound check trims the last page.
                        if(i * pageContainNum + j - 1 < classes.Count)
                        page_classes.Add(classes[i * pageContainNum + j - 1]);
                    }
                }
                m_containers[i].Refresh(page_classes);
            }
        }
        else
        {
            // The page indicator gets the same page count the loop below builds.
            points.Init(classes.Count / (pageContainNum) + 1);
	        for (Int32 i = 0; i < classes.Count / (pageContainNum)+1; i++)
	        {
                List<QuestionFirstClass> page_classes = new List<QuestionFirstClass>();
	            if(i == 0)
	            {
		            // Page 0 reads the first seven categories without a bound check, so the list
		            // is expected to hold at least seven.
		            for (Int32 j = 0; j < pageContainNum - 1; j++)
		            {
			            page_classes.Add(classes[j]);
		            }

		            UIFirstClassContainer fcContainer = Instantiate(prefab) as UIFirstClassContainer;

		            fcContainer.transform.parent = m_grid.gameObject.transform;

		            fcContainer.transform.localScale = new Vector3(1,1,1);

		            // Only the page 0 container is given the local player's favorites list.
		            fcContainer.Init(LocalPlayer.Instance.FavoriteList, page_classes);

		            m_containers.Add(fcContainer);
	            }
	            else
	            {
		            for (Int32 j = 0; j < pageContainNum; j++)
		            {
			            if(i * pageContainNum + j - 1 < classes.Count)
			            page_classes.Add(classes[i * pageContainNum + j - 1]);
		            }

		            UIFirstClassContainer fcContainer = Instantiate(prefab) as UIFirstClassContainer;

		            fcContainer.transform.parent = m_grid.gameObject.transform;

		            fcContainer.transform.localScale = new Vector3(1,1,1);

		            fcContainer.Init(page_classes);

		            m_containers.Add(fcContainer);
	            }
	        }

            inited = true;
            // Reposition runs once, after all pages are parented, so the grid lays them out
            // together.
            m_grid.Reposition();
        }
    }
    
    public void Hide()
    {
        // While isShow is true the panel stays active.
        if(!isShow)
        {
            this.gameObject.SetActive(false);
        }
    }

    public void Show()
    {
        isShow = true;
        this.gameObject.SetActive(true);
        // If SetActive just enabled the object and started is set, OnEnable has already run Init,
        // so this call takes the refresh path.
        Init();
        m_tili.Refresh();
        GameCenterUI.Instance.SetState(eGamecenterState.ChooseFirstClass);
    }

    public void TweenBack()
    {
        
    }
}
