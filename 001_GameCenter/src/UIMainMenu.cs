/*
 * Runs the main menu screen, which shows the local player's level, name, area, icon, coins and
 * weekly score and links to other screens by firing UI events. Show, hide and refresh arrive as
 * events subscribed through the UIBase hooks. The refresh handlers read LocalPlayer and map ids to
 * names through LoginManager. Clicking the menu hides it and the menu tool and asks for the player
 * head view.
 */
using UnityEngine;
using System;
using Common;

public class UIMainMenu : UIBase 
{
    public GameObject panel_top;
    public GameObject panel_middle;

    public UIPlayTween play;
    
    // 端顶部  level name area 信息
    public UILabel text_level;
    public UILabel text_name;
    public UILabel text_area;
    public UILabel text_medal;
    public UILabel text_score;
    public UISprite icon;
    public GameObject panel_click;
    public UIMainMenuTool m_main_menu_tool;

    public override bool CheckComponent() 
	{
        return true; 
    }
	
	public override void InitUIComponent() 
    {       
        gameObject.SetActive(false);
    }
	
	public override void SubscribeEvents() 
    {
        UIEventMgr.Instance.EventPool.Subscribe<EventArgs>((int)EventId.ShowMainMenu, ShowMainMenuHandler);
        UIEventMgr.Instance.EventPool.Subscribe<EventArgs>((int)EventId.HideMainMenu, HideMainMenuHandler);
        UIEventMgr.Instance.EventPool.Subscribe<EventArgs>((int)EventId.refresh_weekly_score, Refresh_Weekly_Score_handler);
		UIEventMgr.Instance.EventPool.Subscribe<EventArgs>((int)EventId.RefreshMainMenu, RefreshMainMenuHandler);
        UIEventMgr.Instance.EventPool.Subscribe<EventArgs>((int)EventId.Refresh_Medal, Refresh_MedalHandler);
    }
	
	public override void UnsubscribeEvents() 
    {
        UIEventMgr.Instance.EventPool.Unsubscribe<EventArgs>((int)EventId.ShowMainMenu, ShowMainMenuHandler);
        UIEventMgr.Instance.EventPool.Unsubscribe<EventArgs>((int)EventId.HideMainMenu, HideMainMenuHandler);
        UIEventMgr.Instance.EventPool.Unsubscribe<EventArgs>((int)EventId.refresh_weekly_score, Refresh_Weekly_Score_handler);
		UIEventMgr.Instance.EventPool.Unsubscribe<EventArgs>((int)EventId.RefreshMainMenu, RefreshMainMenuHandler);
        UIEventMgr.Instance.EventPool.Unsubscribe<EventArgs>((int)EventId.Refresh_Medal, Refresh_MedalHandler);
    }
	
    void Update()
    {
    }

    void OnEnable()
    {
        // Re-enabling refreshes the labels and shows the menu tool only when the inherited started
        // flag is true.
        if (started)
        {
            RefreshPlayerInfo();
            UIEventMgr.Instance.EventPool.Fire((int)EventId.ShowMainMenuTool);
        }
    }

    /// <summary>
    /// These buttons only fire events; the screens they name open in their own listeners.
    /// </summary>
    public void StartGame()
    {
        UIEventMgr.Instance.EventPool.Fire((int)EventId.ShowChooseMode);
    }

    public void HidePlayerInfo()
    {
        panel_top.SetActive(false);
        panel_middle.SetActive(false);
    }

    /// <summary>
    /// Return undoes HidePlayerInfo and refreshes the labels, since values may have changed while
    /// they were hidden.
    /// </summary>
    public void Return()
    {

        panel_top.SetActive(true);
        panel_middle.SetActive(true);
       RefreshPlayerInfo();
    }


    public void OnTween1Complete()
    { 
    }

    public void Reset()
    {
      
    }

    public void ShowRank()
    {
        UIEventMgr.Instance.EventPool.Fire((int)EventId.ShowRankSelect);
    }

    public void HideMainMenuTool()
    {
        UIEventMgr.Instance.EventPool.Fire((int)EventId.HideMainMenuTool);
    }

    public void ShowExam()
    {
        UIEventMgr.Instance.EventPool.Fire((int)EventId.ShowChooseExam);
    }

    public void ShowMainMenuHandler(object sender, EventArgs args) 
    {
        gameObject.SetActive(true);
        // Showing the menu also sets the game center state and restores the top panels, the click
        // panel and both menu tool button rows, which other pages may have hidden.
        GameCenterUI.Instance.SetState(eGamecenterState.MainMenu);
        panel_top.SetActive(true);
        panel_middle.SetActive(true);
        panel_click.SetActive(true);
		m_main_menu_tool.openTopButtom();
        m_main_menu_tool.ShowBottomButtom();
    }
	
	public void HideMainMenuHandler(object sender, EventArgs args) 
    {
        gameObject.SetActive(false);
    }

    public void RefreshMainMenuHandler(object sender, EventArgs args)
    {
        RefreshPlayerInfo();
    }

    public void Refresh_MedalHandler(object sender, EventArgs args)
    {
        // Only the coin label changes here; the other labels wait for a full refresh.
        text_medal.text = LocalPlayer.Instance.GoldCoin.ToString();
    }

    public void Refresh_Weekly_Score_handler(object sender, EventArgs args)
    {
        text_score.text = LocalPlayer.Instance.WeeklyScore.ToString();
    }

    /// <summary>
    /// 刷新端内玩家信息
    /// </summary>
    public void RefreshPlayerInfo()
    {
        // Every field is read fresh from LocalPlayer; the area and icon ids are turned into a city
        // name and a sprite name through LoginManager.
        text_level.text = "总等级:" + LocalPlayer.Instance.Level.ToString();
        text_medal.text = LocalPlayer.Instance.GoldCoin.ToString();
        text_score.text = LocalPlayer.Instance.WeeklyScore.ToString();
        text_name.text = LocalPlayer.Instance.Name;
        text_area.text = LoginManager.Instance.return_city_name(LocalPlayer.Instance.LocationId);
        icon.spriteName = LoginManager.Instance.return_icon_name(LocalPlayer.Instance.IconId);
        // Resizes the sprite to the new icon's native size.
        icon.MakePixelPerfect();
    }

    public void OnClick()
    {
        // The click panel stays hidden until ShowMainMenuHandler turns it back on.
        panel_click.gameObject.SetActive(false);
        UIEventMgr.Instance.EventPool.Fire((int)EventId.HideMainMenuTool);
        UIEventMgr.Instance.EventPool.Fire((int)EventId.ShowPlayerHead);
        gameObject.SetActive(false);
    }
}
