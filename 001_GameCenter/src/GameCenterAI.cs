using UnityEngine;
using System;
using System.IO;
using System.Diagnostics;
using System.Collections;
using Common;
using System.Collections.Generic;

using HFSM;
using GameCenter.Hfsm;

public class GameCenterAI : MonoBehaviour    
{
	private int indicator_index = 0;

	private static GameCenterAI    instance;
	private StateMachine<GameCenterAI>   m_hfsmEngine;	
	private eHFSMEvents m_hfsmEvent;
    public string text;

	private Process          m_process = null;
    public StreamWriter     m_logger = null;

	private string server_version;	
    public bool bHideDebugButton = false;
    private bool isAbled = true;

    private bool m_tutorial_click = false;
    private bool m_unlock_map_all_click = false;

    public List<Texture> AdvertisementList = new List<Texture>();

	// download PFSMI UI.
	public string download_text1;
	public string download_text2;
	public string download_text3;

	private bool m_bAlreadyDownloadUpdate = false;
	public bool AlreadyDownloadUpdate 
	{
		get { return m_bAlreadyDownloadUpdate; }
		set { m_bAlreadyDownloadUpdate = value; }
	}

    static private string KeyChainAccessGroup = "YOUR_KEYCHAIN_ACCESS_GROUP";
	static private readonly string client_version = "1.0.0";

    public void set_keychain_access_group()
    {
    }

    public string get_uuid()
    {
		return null;
    }

    public void remove_uuid()
    {
    }

	public static GameCenterAI Instance
	{
		get
		{
			return instance;
		}
	}
	
	public string ClientVersion
	{
		get
		{
			return client_version;
		}
	}
		
	public string ServerVersion
	{
		get
		{
			return server_version;
		}
		set
		{
			server_version = value;
		}
	}

    private GameResolution m_game_resolution;
    public GameResolution Resolution
    {
        get
        {
            return m_game_resolution;
        }
    }

    private Vector3 m_keyboard_position;
    public Vector3 M_KeyBoard_Position
    {
        get
        {
            return m_keyboard_position;
        }
        set
        {
            m_keyboard_position = value;
        }
    }

    private bool m_loadonce_done = false;
    public bool LoadOnceDone
    {
        get
        {
            return m_loadonce_done;
        }
        set
        {
            m_loadonce_done = value;
        }
    }

    private bool m_bHideAllButtons = true;
    private EventArgs defaultArgs = new EventArgs();
    
    private GameActionType m_action_type;
    public GameActionType ActionType
    {
        get
        {
            return m_action_type;
        }
    }

    private int m_challenge_player_id;      // the player a challenge is sent to
    public int ChallengePlayerId
    {
        get
        {
            return m_challenge_player_id;
        }
    }

    private ChallengeNotice m_challenge_notice;     // the challenge received that is answered
    public ChallengeNotice ChallengeNotice
    {
        get
        {
            return m_challenge_notice;
        }
    }

    private void Awake()
    {
        LocalPref.init();
        CheckGameResolution();
        set_keychain_access_group();
        if (instance == null)
        {
            instance = this;
            SetupHfsm();
            DontDestroyOnLoad(gameObject);           
        }
        else
        {
            Destroy(gameObject);
        }
        bHideDebugButton = false;
    }
    
    void Start()
    {        
	}

    private void Update()
    {
        HFSM_Update();
    }
#region Hfsm Process
    public void HFSM_Update()
    {
        if (isAbled)
        {
            m_hfsmEngine.Update();
        }
    }
#endregion
    public void CheckGameResolution()
    {
        Utility.printf("********************************** Screen Res: {0}x{1}", UnityEngine.Screen.width, UnityEngine.Screen.height);
        if (UnityEngine.Screen.width >= 1024)
        {
            float fWHRatio = (float)UnityEngine.Screen.width / (float)UnityEngine.Screen.height;
            if (fWHRatio > 1.7f && fWHRatio < 1.8f)
            {
                m_game_resolution = GameResolution.Res1136;
            }
            else
            {
                m_game_resolution = GameResolution.Res1024;
            }
        }
        else
        {
            m_game_resolution = GameResolution.Res960;
        }
    }

    public void start_action(GameActionType action_type)
    {
        m_action_type = action_type;
        GameCenterAI.Instance.PushEvent (eHFSMEvents.e_BattleBegin);
    }
	/// <summary>
	/// Challenges the player at player_index of the board in the board's first class.
	/// </summary>
	public void challenge_to_player (RankType rank_type, int first_class_id, int player_index)
	{	
        RankList rank_list = Common.Singleton<RankMgr>.Instance.get_rank_list(rank_type);
        if (rank_type == RankType.Class)
        {
            rank_list = ((RankListClass)rank_list).RankDict[first_class_id];
        }
        m_challenge_player_id = rank_list.RankPlayers[player_index].CharId;
        Common.Singleton<Questions>.Instance.FirstClassId = first_class_id;
        Common.Singleton<Questions>.Instance.SecondClassId = 0;
        GameCenterAI.Instance.start_action(GameActionType.Challenge);
    }
	/// <summary>
	/// notice_index is the notice's place in BattleAnnouncement.NoticeList.
	/// </summary>
	public void accept_challenge_from_player(int notice_index)
	{
        m_challenge_notice = (ChallengeNotice)Common.Singleton<BattleAnnouncement>.Instance.NoticeList[notice_index];
        Common.Singleton<Questions>.Instance.FirstClassId = m_challenge_notice.FirstClassId;
        Common.Singleton<Questions>.Instance.SecondClassId = 0;
        GameCenterAI.Instance.start_action(GameActionType.AcceptChallenge);
	}
	public void abandon_challenge(int notice_index)
    {
        m_challenge_notice = (ChallengeNotice)Common.Singleton<BattleAnnouncement>.Instance.NoticeList[notice_index];
        GameCenterAI.Instance.start_action(GameActionType.Abandon);
    }

	#region hfsm process
	void SetupHfsm()
	{
	    m_hfsmEngine = new StateMachine<GameCenterAI>();
	    m_hfsmEngine.Configure (this, typeof(eHFSMEvents));
	    
	    m_hfsmEngine.AddInitialState<s_WaitFirstSceneLoaded>()
	    .Transition<t_LoadFirstSceneDone, s_DownloadBegin>();
	    
	    m_hfsmEngine.AddState<s_DownloadBegin>()
		.Transition<t_UpdateDownloadSuccess, s_BeginLoadOnce>()
		.Transition<t_UpdateDownloadFail, s_DownloadBegin>();
   
		m_hfsmEngine.AddState<s_BeginLoadOnce>()
		.Transition<t_LoadLoadOnceDone, s_InitGlobalData>();
		
		m_hfsmEngine.AddState<s_InitGlobalData>()
		.Transition<t_InitGloabDataDone, s_InGame>();
		
		m_hfsmEngine.AddState<s_ServerDataError>()
		.Transition<t_ServerDataErrorProcessDone, s_InGame>();
#region InGame StateMachine
		var SubState_InGame = m_hfsmEngine.AddStateMachine<s_InGame>();
		{
		    SubState_InGame.Transition<t_DataError,s_ServerDataError>();
		    
		    SubState_InGame.AddInitialState<s_LoadGameCenter>()
			.Transition<t_LoadGameCenterDone, s_LoginDecision>();

			SubState_InGame.AddState<s_LoginDecision>()
			.Transition<t_Login, s_LoginBegin>()
			.Transition<t_NoNeedToLogin, s_InitGameCenter>();		
		    
			SubState_InGame.AddState<s_LoginBegin>()
			.Transition<t_LoginFail, s_LoginBegin>()
			.Transition<t_LoginSuccess, s_InputPlayerInfo>();
		     
			SubState_InGame.AddState<s_InputPlayerInfo>()
			.Transition<t_InputPlayerInfoDone, s_InitGameCenter>()
			.Transition<t_RetryInputPlayerInfo,s_InputPlayerInfo>();

			SubState_InGame.AddState<s_InitGameCenter>()
			.Transition<t_InitGameCenterDone, s_InGameCenter>();
			
			SubState_InGame.AddState<s_InGameCenter>()
			.Transition<t_BattleBegin, s_BattleBegin>();

			SubState_InGame.AddState<s_BattleBegin>()
			.Transition<t_BattleInitDone, s_RequestQuestions>();

		    SubState_InGame.AddState<s_RequestQuestions>()
		    .Transition<t_RequestQuestionSuccess, s_DownloadQuestionData>()
		    .Transition<t_RequestQuestionFail, s_RequestQuestionFail>()
		    .Transition<t_ReturnToGameCenter, s_InGameCenter>();

			SubState_InGame.AddState<s_RequestQuestionFail>()
			.Transition<t_BattleBegin, s_BattleBegin>()
			.Transition<t_ReturnToGameCenter, s_InGameCenter>();

		    SubState_InGame.AddState<s_DownloadQuestionData>()
		    .Transition<t_DownloadQuestionDataSuccess, s_BattleCountDown>()
		    .Transition<t_DownloadQuestionDataFail, s_RequestQuestionFail>();

		    SubState_InGame.AddState<s_BattleCountDown>()
		    .Transition<t_BattleCountDownFinish, s_InBattle>();

		    SubState_InGame.AddState<s_InBattle>()
		    .Transition<t_BattleFinish, s_SendBattleResult>();

		    SubState_InGame.AddState<s_SendBattleResult>()
		    .Transition<t_SendBattleResultSuccess, s_BattleEnd>()
		    .Transition<t_SendBattleResultFail, s_SendBattleResultFail>();

		    SubState_InGame.AddState<s_SendBattleResultFail>()
		    .Transition<t_ReSendBattleResult, s_SendBattleResult>()
		    .Transition<t_BattleEnd, s_BattleEnd>();

		    SubState_InGame.AddState<s_BattleEnd>()
		    .Transition<t_BattleBegin, s_BattleBegin>()
		    .Transition<t_ReturnToGameCenter, s_InGameCenter>();
		}
#endregion
	}	
    #endregion                

    private void process_Exited(object sender, System.EventArgs e)
    {
        m_logger = null;
        m_process = null;
    }

    private readonly int ui_start_y;
    private const int ui_start_x = 0;
    private readonly int ui_height = 40;
    private readonly int ui_width = 160;
    private int m_ui_current_y = 0;
    private void ui_reset()
    {
        m_ui_current_y = ui_start_y;
    }

    private bool show_button(string button_name)
    {
        m_ui_current_y += ui_height;
        if (GUI.Button(new Rect(ui_start_x, m_ui_current_y, ui_width, ui_height), button_name))
            return true;
        return false;
    }

	private IEnumerator _start_indicator(string title, string message)
	{		
#if UNITY_ANDROID
		EtceteraAndroid.showProgressDialog(title, message);
#endif
		yield return null;
		yield return null;
	}
	
	
	private IEnumerator _stop_indicator()
	{	
#if UNITY_ANDROID
		EtceteraAndroid.hideProgressDialog();
#endif
		yield return null;
		yield return null;
	}
	
	public void start_indicator(string title, string message)
	{
		StartCoroutine(_start_indicator(title, message));
	}
	
	public void stop_indicator()
	{
			StartCoroutine(_stop_indicator());
	}
	
	public void show_toast(string text)
	{
#if UNITY_ANDROID
		EtceteraAndroid.showToast (text, true);
#endif
	}

    private void OnLoginModuleCallback(bool bSuccess, NetError error)
    {
        UnityEngine.Debug.Log("----------- OnLoginModuleCallback: result = " + bSuccess + ", error = " + error);
    }

    private void OnUpdateModuleCallback(bool bSuccess, NetError error)
    {
        UnityEngine.Debug.Log("----------- OnUpdateModuleCallback: result = " + bSuccess + ", error = " + error);
    }

    private void OnSendModuleCallback(bool bSuccess, NetError error)
    {
        UnityEngine.Debug.Log("----------- OnSendModuleCallback: result = " + bSuccess + ", error = " + error);
    }

    private void OnGUI()
    {        
    }

	public void PushEvent( eHFSMEvents hfsmEvent ) 
	{
		m_hfsmEngine.PushEvent((int)hfsmEvent, defaultArgs );
	}
	public void PushEvent( eHFSMEvents hfsmEvent, System.EventArgs args ) 
	{
		m_hfsmEngine.PushEvent((int)hfsmEvent, args );
	}
	public void PauseHfsmAndPushEvent(eHFSMEvents hfsmEvent)
	{
	        isAbled = false;
		m_hfsmEvent = hfsmEvent;
	}

	public void ContinueHfsm()
	{
		PushEvent (m_hfsmEvent);
		isAbled = true;
	}

	public State<GameCenterAI> GetCurState()
	{
		return m_hfsmEngine.CurrentState;
	}

    private IEnumerator WaitAndDisplayAgain(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        display_client_version_error();
    }

    public void display_client_version_error()
    {
    }

    public bool is_in_battle()
    {
        return false;
    }
    public void init_tables()
    {
        Common.Singleton<GlobalTable>.Instance.init();
        Common.Singleton<QuestionBank>.Instance.init();
        LocalPlayer.Instance.init();
        Common.Singleton<RankMgr>.Instance.init();
        Common.Singleton<LoginManager>.Instance.init();
        Common.Singleton<Examiner>.Instance.init();
        Common.Singleton<AudioClipMgr>.Instance.init();
        Common.Singleton<ShopMgr>.Instance.init();
        Common.Singleton<MedalExchageMgr>.Instance.init();
    }
    public void BlockInput(bool tf)
    {
        UICamera.eventHandler.useMouse = !tf;
        UICamera.eventHandler.useTouch = !tf;
    }
}
