/*
 * Drives the player profile form, which serves both to create a new player and to edit an existing
 * one, and switches between the two on is_modefiy_player_information. The open handlers lay out
 * the form. The select delegates hide it and hand control to a province/sex picker or an icon
 * picker. Those pickers write ids into LoginManager, then reopen the form and fire callbacks that
 * refresh its labels. fix_player_input_information checks those shared ids and the nickname label,
 * and start_game_delegate either submits the data or raises a system pop-up naming the first
 * problem found.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;

public class UIPlayerMainMenu : MonoBehaviour {

    public UILabel m_nickname_lable;
    public UISprite m_player_icon;
    public UILabel m_player_label;
    public UILabel m_player_area;
    public UILabel m_player_sex;

    public UIImageButton m_start_btn;
    public UIImageButton m_ensure_btn;
    public UIButton m_female_btn;
    public UIButton m_male_btn;
    public UIButton m_indifference_btn;
    public UIImageButton m_select_area;
    public UIImageButton m_select_icon;
    public UISprite m_selected_icon;

    /// <summary>
    /// Set in Awake; province_btn reads it to learn which mode the form is in, even while the form
    /// is hidden.
    /// </summary>
    public static UIPlayerMainMenu instance;

    /// <summary>
    /// Shown as the nickname when open_player_main_menu_again_handler refills the form.
    /// </summary>
    public string m_player_string;
    /// <summary>
    /// True while editing an existing player; the two open handlers set it, and province_btn reads
    /// it to choose which event reopens the form after a pick.
    /// </summary>
    public bool is_modefiy_player_information;

    public GameObject m_circle_object;
    public GameObject m_main_menu_tool;
   

    /// <summary>
    /// Entries 0 to 3 mark the icon, nickname, sex and area rows, and the handlers index them
    /// directly, so both lists need at least four entries.
    /// </summary>
    public List<UISprite> m_right_sprite_list;
    public List<UISprite> m_wrong_sprite_list;

    public GameObject m_nickname_object;
    public GameObject m_sex_object;
    public GameObject m_place_object;

    public UIButton m_back_btn;

    public AndroidSystemBackButton m_sys_back_btn;

    /// <summary>
    /// Banned nickname fragments, loaded once in Awake and scanned by fix_player_input_information.
    /// </summary>
    private List<string> m_keyword_list = new List<string>();

	void Awake () 
    { 
        // Subscriptions are made before the object deactivates itself, so the handlers still run
        // while the form is hidden and can show it again.
        Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>((int)EventID.OpenMainMenuInformationUI, open_ui_handler);
        // ShowPlayerMainMenu is wired to close_ui_handler, so firing it hides this form; the
        // select delegates and back_player_main_menu rely on that.
        Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>((int)EventID.ShowPlayerMainMenu, close_ui_handler);
        Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>((int)EventID.RecvPlayerInformationIsIllegal, input_player_information_wrong_handler);

        Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>((int)EventID.OpenPlayerMainMenuAgainHandler, open_player_main_menu_again_handler);
        Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>((int)EventID.ModefiyPlayerInformationMainMenuHandler, open_modefiy_player_main_meun_handler);

        Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>((int)EventID.OpenProvinceSexUICallback, show_sex_text);
        Singleton<UIEventMgr>.Instance.EventPool.Subscribe<System.EventArgs>((int)EventID.OpenProvinceUICallback, show_area_text);
        Singleton<UIEventMgr>.Instance.EventPool.Subscribe<showPlayerSelectedIconArgs>((int)EventID.OpenPlayerInformationIcon, show_player_selected_icon);

        
        m_keyword_list = form_keyword_list();

        // Tick marks start hidden; the wrong marks keep whatever state the scene gave them.
        foreach (UISprite sprite in m_right_sprite_list)
        {
            sprite.gameObject.SetActive(false);
        }

        // instance is assigned before the object deactivates, so province_btn can read the mode
        // flag while the form is hidden.
        instance = this;
        gameObject.SetActive(false);
	}

    void OnDestroy()
    {
        // Mirrors every subscription made in Awake, so a destroyed form gets no more events.
        Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>((int)EventID.OpenMainMenuInformationUI, open_ui_handler);
        Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>((int)EventID.ShowPlayerMainMenu, close_ui_handler);
        Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>((int)EventID.OpenPlayerMainMenuAgainHandler, open_player_main_menu_again_handler);
        Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>((int)EventID.RecvPlayerInformationIsIllegal, input_player_information_wrong_handler);      
      
        Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>((int)EventID.ModefiyPlayerInformationMainMenuHandler, open_modefiy_player_main_meun_handler);


        Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>((int)EventID.OpenProvinceUICallback, show_area_text);
        Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<System.EventArgs>((int)EventID.OpenProvinceSexUICallback, show_sex_text);
        Singleton<UIEventMgr>.Instance.EventPool.Unsubscribe<showPlayerSelectedIconArgs>((int)EventID.OpenPlayerInformationIcon, show_player_selected_icon);
    }


    public void show_area_text(object sender, System.EventArgs args)
    {
        // The label is the province name, a space, then the city name looked up from
        // get_area_server_data, not from city_id directly.
        m_player_area.text = LoginManager.Instance.return_province_name(LoginManager.Instance.province_id).ToString()+" "+LoginManager.Instance.return_city_name(LoginManager.Instance.get_area_server_data()).ToString();        

        // In edit mode no row marks are shown; in create mode a finished area choice gets a tick
        // and loses any wrong mark.
        if(is_modefiy_player_information)
        {
            m_right_sprite_list[3].gameObject.SetActive(false);
            m_wrong_sprite_list[3].gameObject.SetActive(false);
        }
        else
        {
            m_right_sprite_list[3].gameObject.SetActive(true);
            m_wrong_sprite_list[3].gameObject.SetActive(false);
        }
    }

    public void show_sex_text(object sender, System.EventArgs args)
    {        
        // The sex row gets a tick in either mode, unlike the area and icon rows.
        m_player_sex.text = LoginManager.Instance.return_sex_name(LoginManager.Instance.get_sex_server_data()).ToString();
            
           
        m_right_sprite_list[2].gameObject.SetActive(true);
        m_wrong_sprite_list[2].gameObject.SetActive(false);
    }

    public void show_player_selected_icon(object sender, showPlayerSelectedIconArgs args)
    {
        // The picked icon goes to m_selected_icon, while the edit-mode handler writes
        // m_player_icon from icon_id.
        m_selected_icon.spriteName = LoginManager.Instance.return_icon_name(args.return_player_selected_icon_id());

        if (is_modefiy_player_information)
        {
            m_right_sprite_list[0].gameObject.SetActive(false);
            m_wrong_sprite_list[0].gameObject.SetActive(false);
        }
        else
        {
            m_right_sprite_list[0].gameObject.SetActive(true);
            m_wrong_sprite_list[0].gameObject.SetActive(false);
        }
    }




    /// <summary>
    /// Create-mode layout: nickname and sex rows visible, no back button, Start instead of Ensure.
    /// </summary>
    public void open_ui_handler(object sender, System.EventArgs args)
    {
        m_sys_back_btn.active = false;
        gameObject.SetActive(true);
        m_circle_object.gameObject.SetActive(true);       
        m_main_menu_tool.gameObject.SetActive(true);

        UIMainMenuTool main_menu_tool = m_main_menu_tool.gameObject.transform.GetComponent<UIMainMenuTool>();
        main_menu_tool.HideBottomButtom();
        main_menu_tool.HideTopButtom();
        // Cleared here so later picker callbacks reopen the form through this handler rather than
        // the edit one.
        is_modefiy_player_information = false;

        m_nickname_object.gameObject.SetActive(true);
        m_sex_object.gameObject.SetActive(true);
        // The place row sits at y -15, below the visible nickname and sex rows; the edit layout
        // hides those rows and moves it up to 40.
        m_place_object.transform.localPosition = new Vector3(m_place_object.transform.localPosition.x, -15, m_place_object.transform.localPosition.z);

        m_back_btn.gameObject.SetActive(false);

        m_ensure_btn.gameObject.SetActive(false);
        m_start_btn.gameObject.SetActive(true);
    }

    public void close_ui_handler(object sender, System.EventArgs args)
    {
        m_circle_object.gameObject.SetActive(false);     
        m_main_menu_tool.gameObject.SetActive(false);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Same effect as set_player_wrong_shown: the nickname row shows its wrong mark instead of its
    /// tick.
    /// </summary>
    public void input_player_information_wrong_handler(object sender, System.EventArgs args)
    {
        m_right_sprite_list[1].gameObject.SetActive(false);
        m_wrong_sprite_list[1].gameObject.SetActive(true);
    }

    public void set_player_wrong_shown()
    {
        m_right_sprite_list[1].gameObject.SetActive(false);
        m_wrong_sprite_list[1].gameObject.SetActive(true);
    }









    
    /// <summary>
    /// Edit-mode layout, also fired again by province_btn after each pick, so it must keep picks
    /// made in the pickers.
    /// </summary>
    public void open_modefiy_player_main_meun_handler(object sender, System.EventArgs args)
    {
        is_modefiy_player_information = true;

        m_sys_back_btn.active = true;

        gameObject.SetActive(true);

        // All row marks are cleared on every open; the area and icon callbacks keep them hidden in
        // this mode.
        foreach(UISprite sprite in m_right_sprite_list)
        {
            sprite.gameObject.SetActive(false);
        }

        foreach(UISprite sprite in m_wrong_sprite_list)
        {
            sprite.gameObject.SetActive(false);
        }

        // Both sex ids are recomputed from the stored player on each open, so they always match
        // it; the sex row is hidden in this mode.
        LoginManager.Instance.sex_id = LoginManager.Instance.return_sex_id(LocalPlayer.Instance.SexId);
        LoginManager.Instance.sex_type_id = LoginManager.Instance.return_sex_type_id(LocalPlayer.Instance.SexId);      
        
        m_nickname_lable.text = LocalPlayer.Instance.Name.ToString();  

        // Only zero ids are filled from the stored player, so a pick survives the reopen; for
        // example, after the picker sets province 12 and city 5, both are nonzero and stay as they
        // are.
        if (LoginManager.Instance.province_id == 0)
        {
            LoginManager.Instance.province_id = LoginManager.Instance.return_provine_id(LocalPlayer.Instance.LocationId);
        }

        if (LoginManager.Instance.city_id == 0)
        {
            LoginManager.Instance.city_id = LoginManager.Instance.return_city_id(LocalPlayer.Instance.LocationId);
        }

        if (LoginManager.Instance.icon_id == 0)
        {
            LoginManager.Instance.icon_id = LocalPlayer.Instance.IconId;
        }

        // The icon sprite comes from icon_id, which is either the stored icon or the one just
        // picked.
        m_player_icon.spriteName = LoginManager.Instance.return_icon_name(LoginManager.Instance.icon_id);

        m_player_area.text = LoginManager.Instance.return_province_name(LoginManager.Instance.province_id).ToString() + " " + LoginManager.Instance.return_city_name(LoginManager.Instance.get_area_server_data()).ToString();
            

        m_circle_object.gameObject.SetActive(true);         
        m_main_menu_tool.gameObject.SetActive(true);

        UIMainMenuTool main_menu_tool = m_main_menu_tool.gameObject.transform.GetComponent<UIMainMenuTool>();
        main_menu_tool.HideBottomButtom();
        // Unlike create mode, the top buttons are opened here.
        main_menu_tool.openTopButtom();

        m_nickname_object.gameObject.SetActive(false);
        m_sex_object.gameObject.SetActive(false);
        // The place row moves up to y 40 to take the space of the hidden nickname and sex rows.
        m_place_object.transform.localPosition = new Vector3(m_place_object.transform.localPosition.x, 40, m_place_object.transform.localPosition.z);

        // The back button exists only in edit mode and calls back_player_main_menu.
        m_back_btn.gameObject.SetActive(true);

        m_ensure_btn.gameObject.SetActive(true);
        m_start_btn.gameObject.SetActive(false);
    }

    /// <summary>
    /// Resets the visible labels to their placeholders and clears the icon sprite, but leaves the
    /// mode flag and the LoginManager ids alone; fix_player_input_information reads those ids, so
    /// earlier picks still count.
    /// </summary>
    public void open_player_main_menu_again_handler(object sender, System.EventArgs args)
    {
        m_sys_back_btn.active = false;
        gameObject.SetActive(true);

        m_nickname_lable.text = m_player_string;
        m_player_icon.spriteName = string.Empty;
        m_player_area.text = "请选择=>";
        m_player_sex.text = "请选择=>";

        m_circle_object.gameObject.SetActive(true);
        m_main_menu_tool.gameObject.SetActive(true);

        UIMainMenuTool main_menu_tool = m_main_menu_tool.gameObject.transform.GetComponent<UIMainMenuTool>();
        main_menu_tool.HideBottomButtom();

        m_nickname_object.gameObject.SetActive(true);
        m_sex_object.gameObject.SetActive(true);
        m_place_object.transform.localPosition = new Vector3(m_place_object.transform.localPosition.x, -15, m_place_object.transform.localPosition.z);

        m_back_btn.gameObject.SetActive(false);

        m_ensure_btn.gameObject.SetActive(false);
        m_start_btn.gameObject.SetActive(true);
    }

    /// <summary>
    /// Reads the text asset at Resources path "KeyWord/Undueword" as XML and collects the "str"
    /// attribute of each child of &lt;root&gt;. If the asset is absent the list is empty, so no
    /// nickname is refused for a banned word.
    /// </summary>
    public List<string> form_keyword_list()
    {        
        List<string> keyword_list = new  List<string>();

        TextAsset text_asset = Resources.Load("KeyWord/Undueword", typeof(TextAsset)) as TextAsset;

        if(text_asset == null)
        {
            Debug.LogError("do not exit resources");
            return keyword_list;
        }

        System.Xml.XmlDocument xml_document = new System.Xml.XmlDocument();
        // With no resolver, external references in the XML are not fetched.
        xml_document.XmlResolver = null;
        xml_document.LoadXml(text_asset.text);

        System.Xml.XmlNode root_node = xml_document.SelectSingleNode("root");

        foreach (System.Xml.XmlNode node in root_node.ChildNodes)
        {
            // Every child of <root> must be an element; a comment or text node would make this
            // cast throw.
            System.Xml.XmlElement xml_element = (System.Xml.XmlElement)node;
            
            keyword_list.Add(xml_element.GetAttribute("str"));  

        }

        return keyword_list;
    }

    /// <summary>
    /// Submits the form when fix_player_input_information reports it legal; otherwise it opens the
    /// system pop-up that matches the first failed check.
    /// </summary>
    public void start_game_delegate()
    {      
        if (fix_player_input_information() == PlayerInformationWrongEnum.PlayerInputInformationIsLegal)
        {
            // The local named province holds the chosen icon id and is passed first to both
            // payload constructors.
            int province = LoginManager.Instance.icon_id;
            // Packs province and city into one number; for example, province 12 and city 5 give
            // 1000000 + 12000 + 5 = 1012005. Values stay distinct only while city_id is below
            // 1000.
            int city = 1000000 + LoginManager.Instance.province_id * 1000 + LoginManager.Instance.city_id;
            // Same packing for sex; for example, type 1 and sex 3 give 2000000 + 1000 + 3 =
            // 2001003.
            int sex = 2000000 + LoginManager.Instance.sex_type_id * 1000 + LoginManager.Instance.sex_id;  

            string Nick = m_nickname_lable.text;

            // Create mode sends the nickname and the packed sex. Edit mode sends no nickname and
            // keeps the stored SexId.
            if (!is_modefiy_player_information)
            {
                PlayerInfoData playerInfoData = new PlayerInfoData(province, Nick, sex, city);
                InputPlayerInfoAI.Instance.CommitData(playerInfoData);
            }
            else { 
                ResetPlayerData resetPlayerData = new ResetPlayerData(province, LocalPlayer.Instance.SexId, city);
                ResetPlayerInfo.Instance.SendToServer(resetPlayerData);
            }

        }
        else if (fix_player_input_information() == PlayerInformationWrongEnum.NickNameContainsKeyWord)
        {
            // A null callback means closing the pop-up does nothing more.
            ePopSystemCallBack back_handler = null;
            Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventID.OpenSystemPopUp, new OpenSystemPopUpArgs(ePopSystemType.NickNameContainsKeyWord, back_handler));
            // Only nickname failures also mark the nickname row wrong; icon, sex and area failures
            // show the pop-up alone.
            set_player_wrong_shown();
            
        }
        else if (fix_player_input_information() == PlayerInformationWrongEnum.NickNameNull)
        {
            ePopSystemCallBack back_handler = null;
            Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventID.OpenSystemPopUp, new OpenSystemPopUpArgs(ePopSystemType.NickNameNull, back_handler));
            set_player_wrong_shown();
        }
        else if (fix_player_input_information() == PlayerInformationWrongEnum.NickNameOverRange)
        {
            ePopSystemCallBack back_handler = null;
            Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventID.OpenSystemPopUp, new OpenSystemPopUpArgs(ePopSystemType.NickNameOverRange, back_handler));
            set_player_wrong_shown();
        }
        else if (fix_player_input_information() == PlayerInformationWrongEnum.IconIsNull)
        {
            ePopSystemCallBack back_handler = null;
            Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventID.OpenSystemPopUp, new OpenSystemPopUpArgs(ePopSystemType.IconIsNull, back_handler));
        }
        else if (fix_player_input_information() == PlayerInformationWrongEnum.SexIsNull)
        {
            ePopSystemCallBack back_handler = null;
            Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventID.OpenSystemPopUp, new OpenSystemPopUpArgs(ePopSystemType.SexIsNull, back_handler));
        }
        else if (fix_player_input_information() == PlayerInformationWrongEnum.AreaIsNull)
        {
            ePopSystemCallBack back_handler = null;
            Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventID.OpenSystemPopUp, new OpenSystemPopUpArgs(ePopSystemType.AreaIsNull, back_handler));
        }   
    }

    /// <summary>
    /// Hides this form through ShowPlayerMainMenu, then opens the picker with a sex type and true.
    /// </summary>
    public void female_delegate()
    {
        Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventID.ShowPlayerMainMenu);

        Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventID.OpenProvinceSexUI, new openProvinceSexUIArgs(sexType.Female,true));

    }

    public void male_delegate()
    {       
        Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventID.ShowPlayerMainMenu);

        Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventID.OpenProvinceSexUI, new openProvinceSexUIArgs(sexType.Male, true));
    }

    public void indifference_delegate()
    {        
        Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventID.ShowPlayerMainMenu);

        Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventID.OpenProvinceSexUI, new openProvinceSexUIArgs(sexType.Indifference, true));
    }

    public void select_area_delegate()
    {        
        Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventID.ShowPlayerMainMenu);

        // The area picker gets sexType.Null and false, unlike the three sex buttons.
        Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventID.OpenProvinceSexUI, new openProvinceSexUIArgs(sexType.Null, false));
    }

    /// <summary>
    /// Hides this form and opens the icon picker, which reopens the form through province_btn.
    /// </summary>
    public void select_icon_delegate()
    {
        Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventID.ShowPlayerMainMenu);

        Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventID.OpenUiPlayerInformationIcon);
    }

    /// <summary>
    /// Checks run in a fixed order and the first failure is returned: icon, empty nickname, length,
    /// banned word, sex, area. For example, an 11-character nickname with no icon yields
    /// IconIsNull.
    /// </summary>
    public PlayerInformationWrongEnum fix_player_input_information()
    {
        string player_nickname = m_nickname_lable.text;
        
        // A zero icon_id means no icon has been chosen.
        if(LoginManager.Instance.icon_id == 0)
        {
            return PlayerInformationWrongEnum.IconIsNull;
        }

        // The label's prompt text counts as an empty nickname.
        if (player_nickname == string.Empty || player_nickname == "请输入玩家昵称")
        {      
            return PlayerInformationWrongEnum.NickNameNull;
        }
       
        // Length counts UTF-16 characters, so a nickname of 10 characters passes and one of 11
        // fails.
        if (player_nickname.Length > 10)
        {            
            return PlayerInformationWrongEnum.NickNameOverRange;
        }

        // A banned word anywhere in the nickname refuses it.
        if (m_keyword_list.Exists(delegate(string keyword) { return player_nickname.Contains(keyword); }))
        {            
            return PlayerInformationWrongEnum.NickNameContainsKeyWord;
        }

        // Both sex ids must be nonzero.
        if (LoginManager.Instance.sex_id == 0 || LoginManager.Instance.sex_type_id == 0)
        {            
            return PlayerInformationWrongEnum.SexIsNull;
        }


        // Both the province and the city must be set.
        if (LoginManager.Instance.province_id == 0 || LoginManager.Instance.city_id == 0)
        {
            return PlayerInformationWrongEnum.AreaIsNull;
        }

        return PlayerInformationWrongEnum.PlayerInputInformationIsLegal;
    }

    /// <summary>
    /// Shows the nickname tick and hides its wrong mark.
    /// </summary>
    public void player_nick_name_callback()
    {
        m_right_sprite_list[1].gameObject.SetActive(true);
        m_wrong_sprite_list[1].gameObject.SetActive(false);
    }

    /// <summary>
    /// Hides the form through ShowPlayerMainMenu, then returns to the main menu.
    /// </summary>
    public void back_player_main_menu()
    {
        Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventID.ShowPlayerMainMenu);

        Singleton<UIEventMgr>.Instance.EventPool.Fire((int)EventID.OpenMainMenu);
    }
}
