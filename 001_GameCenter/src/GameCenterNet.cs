/*
 * Owns the game's network connection from a MonoBehaviour that survives scene loads. Awake starts
 * NetManager and registers the error, heartbeat, buy and announcement handlers, and Update pumps
 * NetManager every frame. Login opens a connection to the static login endpoint, and a one-shot
 * connect handler then sends cs_login with account, password, device model and device id. The
 * disconnect, reject, maintain, login-error and game-error paths clear the init flags; all but
 * disconnect also set state to WaitLogin or, for a game error, DataError. It also handles the
 * Android quit alert and, on pause, freezes time and schedules a vigour notification.
 */
using System;
using System.Collections.Generic;
using HFSM;
using System.Collections;
using Common;
using UnityEngine;
using NetMessage;
using Net;

public class GameCenterNet : MonoBehaviour
{

    #region 单实例类

    /// <summary>
    /// Set in Awake to the component being woken, and null until then.
    /// </summary>
    private static GameCenterNet instance;

    //if true this will only be true after DB is loaded
    private bool server_charac_init = false;
    private bool server_mission_init = false;
    private bool server_warriors_and_items_init = false;
    /// <summary>
    /// Starts at WaitLogin; it is changed by the State setter, SetState and the error handlers, and
    /// read through GetState.
    /// </summary>
    GameCenterNetState state = GameCenterNetState.WaitLogin;
    private byte[] loginCode;
	private string m_username = string.Empty;
	private string m_password = string.Empty;
    public bool UseSecondServer;
    /// <summary>
    /// Set only when a pause was handled, so a resume without one leaves timeScale and
    /// notifications alone.
    /// </summary>
    private bool m_is_pause = false;

    public static GameCenterNet Instance
    {
        get
        {
            return instance;
        }
    }

    /// <summary>
    /// Write-only; GetState is the reader.
    /// </summary>
    public GameCenterNetState State
    {
        set { state = value; }
    }

    /// <summary>
    /// Static, so the endpoint is shared by all instances for the life of the process; LoginIp and
    /// LoginPort change both where Login connects and what the connect handler matches.
    /// </summary>
    static string login_ip = "192.168.100.141";
    public string LoginIp
    {
        get
        {
            return login_ip;
        }
        set
        {
            login_ip = value;
        }
    }

    static int login_port = 10600;
    public int LoginPort
    {
        get
        {
            return login_port;
        }
        set
        {
            login_port = value;
        }
    }

	public string Username
	{
		get
		{
			return m_username;
		}
		set
		{
			m_username = value;
		}
	}
	public string Password
	{
		get
		{
			return m_password;
		}
		set
		{
			m_password = value;
		}
	}

    #endregion





    #region MonoBehaviour成员函数

    void Awake()
    {
        // A later component replaces this reference, since the assignment is unconditional.
        instance = this;

        Singleton<Net.NetManager>.Instance.Init();
        Register();
        // Keeps the object and its handlers alive across scene loads; OnDestroy unregisters them.
        UnityEngine.Object.DontDestroyOnLoad(gameObject);
    }
    private void Register()
    {
        //gameError直接转换为error
        Singleton<Net.NetManager>.Instance.Register((int)(MSG_ID.ID_sc_error), GameErrorHandler);

        //heart beart
        Singleton<Net.NetManager>.Instance.Register((int)(MSG_ID.ID_cs_heartbeat), HeartBeatHandler);
        Singleton<BattleAnnouncement>.Instance.init();
        //buy
        Singleton<Net.NetManager>.Instance.Register((int)(MSG_ID.ID_sc_buy_item_response), ShopBuyHandler);
        //announcement
        Singleton<Net.NetManager>.Instance.Register((int)(MSG_ID.ID_sc_announcement), AnnouncementHandle);
    }

    /// <summary>
    /// Only the error, heartbeat and announcement handlers are removed; the buy handler stays registered.
    /// </summary>
    private void UnRegister()
    {
        Singleton<Net.NetManager>.Instance.UnRegister((int)(MSG_ID.ID_sc_error), GameErrorHandler);
        Singleton<Net.NetManager>.Instance.UnRegister((int)(MSG_ID.ID_cs_heartbeat), HeartBeatHandler);
        Singleton<Net.NetManager>.Instance.UnRegister((int)(MSG_ID.ID_sc_announcement), AnnouncementHandle);
    }

    void Start()
    {
    }

    void OnDestroy()
    {
        UnRegister();
    }

    void Update()
    {
        Singleton<Net.NetManager>.Instance.Update();
    }

    /// <summary>
    /// Builds the same cs_login request as OnNetConnectHander but sends it over whatever connection
    /// is open, without checking the endpoint.
    /// </summary>
    public void LoginToLoginServer()
    {
        NetMessage.cs_login request = new NetMessage.cs_login();
        request.client_version = GameCenterAI.Instance.ServerVersion;
		request.device_model = device_model();
        request.device_name = SystemInfo.deviceName;
		// Account and password are sent as UTF-8 bytes, not as strings.
		request.account = CodeConverter.UTF8StringToBytes(m_username);
		request.password = CodeConverter.UTF8StringToBytes(m_password);
		
		string tmp = SystemInfo.deviceUniqueIdentifier;
		Debug.Log("C++ Login IMEI = " + tmp);
		
		request.IMEI = CodeConverter.UTF8StringToBytes(tmp);
        Singleton<Net.NetManager>.Instance.Send(request);
    }

    void ShopBuyHandler(object obj)
    {
        NetMessage.sc_buy_item_response response = (NetMessage.sc_buy_item_response)obj;
        MMarketCallback.Instance.OnCheckMessageCallback(response);
        // Every buy response is reported to MMarketCallback as a successful purchase with
        // NetError.success, after its check callback has run.
        MMarketCallback.Instance.OnBuyResultCallback(true, obj, NetError.success);
    }

    void OnNetConnectHander(object obj)
    {
        // Unregistered first, so the handler runs once per Login call whether or not the endpoint
        // matches.
        Singleton<Net.NetManager>.Instance.UnRegister((Int16)SYS_EVENT.EVENT_NETWORK_CONNECTED, OnNetConnectHander);
        NetMessage.NetConnect notify = (NetMessage.NetConnect)obj;
        String ip = CodeConverter.UTF8BytesToString(notify.ServerIPAddress);
        // Both the host string and the port must match the static endpoint; a connect event for
        // another server, or one after LoginIp changed since Login, sends no login.
        if (ip == login_ip && notify.ServerPort == login_port)
        {
            NetMessage.cs_login request = new NetMessage.cs_login();

            request.client_version = GameCenterAI.Instance.ServerVersion;
			request.device_model = device_model();
            request.device_name = SystemInfo.deviceName;
			request.account = CodeConverter.UTF8StringToBytes(m_username);
			request.password = CodeConverter.UTF8StringToBytes(m_password);
			
			string tmp = SystemInfo.deviceUniqueIdentifier;
			Debug.Log("C++ Login IMEI = " + tmp);
			
			request.IMEI = CodeConverter.UTF8StringToBytes(tmp);
            Singleton<Net.NetManager>.Instance.Send(request);

        }
    }
	
	//# device_model输出中若含UTF8字符，则服务器基于protobuf的反序列化会报错；所以加个操作系统信息
	private string device_model()
	{
		string dev_model = SystemInfo.deviceModel;
		// For example, deviceModel M and operatingSystem OS give M(OS).
		dev_model += "(" + SystemInfo.operatingSystem + ")";
		return dev_model;
	}

    void LoginHandler(object obj)
    {
    }

    void CharacterInfoHandler(object obj)
    {
        Debug.LogWarning("CharacterInfoHandler");
    }

    public void OnNetDisconnectHander(object obj)
    {
        Debug.Log("OnNetDisconnectHander");
        // Clears the init flags but leaves state as it was.
        reset_flags();
    }

    public void OnUserReject()
    {
        Debug.Log("OnUserReject");
        reset_flags();
        state = GameCenterNetState.WaitLogin;
    }

    //只能在连接阶段（登陆界面时）调用
    public void OnServerConnectHandler( NetMessage.sc_login data)
    {
        Debug.LogError("c++ server connect error");
        reset_flags();
        // This initial value is always replaced, since the switch has a default.
        GameCenter.Hfsm.eNetDisconnectReason reason = GameCenter.Hfsm.eNetDisconnectReason.account_is_in_use;
        switch (data.error_info)
        {
            case sc_login.error_no.account_is_in_login :
                reason = GameCenter.Hfsm.eNetDisconnectReason.account_is_in_use;
                break;
            case sc_login.error_no.has_not_nickname :
                reason = GameCenter.Hfsm.eNetDisconnectReason.has_no_nick_name;
                break;
            case sc_login.error_no.IEMI_invalid :
                reason = GameCenter.Hfsm.eNetDisconnectReason.IMEI_No_Use;//IMEI号不能使用
                break;

            // Any code other than the three listed cases falls to server_login_fail.
            default:
                reason = GameCenter.Hfsm.eNetDisconnectReason.server_login_fail;
                break;
        }

        state = GameCenterNetState.WaitLogin;
    }

    public void OnServerMaintain()
    {
        Debug.Log("OnServerMaintain");
        reset_flags();
        state = GameCenterNetState.WaitLogin;
    }

    //注意不同的场景消息处理可能有异步现象

    public void HeartBeatHandler(object obj)
    {
        NetMessage.cs_heartbeat data = (NetMessage.cs_heartbeat)obj;
        Singleton<Net.NetManager>.Instance.on_receive_heartbeat(data.unique_id);
    }

    public void GameErrorHandler(object obj)
    {
		// The connection is closed before the flags and state change, and only then does the state
		// machine get e_DataError.
		Singleton<Net.NetManager>.Instance.Close(false);
        reset_flags();
        state = GameCenterNetState.DataError;
        GameCenterAI.Instance.PushEvent(GameCenter.Hfsm.eHFSMEvents.e_DataError);
    }

    IEnumerator WaitAndDisplayAgain(float waitTime)
    {
        // WaitForSeconds runs on scaled time, so while OnApplicationPause holds timeScale at 0 the
        // wait does not advance.
        yield return new WaitForSeconds(waitTime);

        ServerVersionErrorHandle(null);
    }

    public void ServerVersionErrorHandle(object obj)
    {
    }

    private void display_pvp_battle_error()
    {
    }

    public void quit()
    {

        Debug.Log("AndroidSystemBackButton: notify " + gameObject.name);
        // The subscription is removed again in onAlertButtonClicked when a button is clicked.
        EtceteraAndroidManager.alertButtonClickedEvent += onAlertButtonClicked;
        EtceteraAndroid.showAlert("提示", "您确定要离开了吗？", "确定", "取消");

    }

    private void onAlertButtonClicked(string text)
    {
        Debug.Log("AndroidSystemBackButton: onAlertButtonClicked " + gameObject.name + ", text = " + text);
        EtceteraAndroidManager.alertButtonClickedEvent -= onAlertButtonClicked;
        // Only the confirm text passed to showAlert quits; clicking cancel just removes the
        // subscription.
        if (text == "确定")
        {
            Application.Quit();
        }
    }

    public void OnApplicationPause(bool pause)
    {

        if (pause)
        {
            Debug.Log("*********  Pause ");

            // A timeScale of 0 stops scaled time for the game while it is paused.
            Time.timeScale = 0;
            m_is_pause = true;
            if (null != goTiLiRefresh.Instance)
            {
                // Scheduled only when goTiLiRefresh exists, for the seconds it still has to run;
                // resume cancels it by the same id.
                SociatyAndroid.scheduleNotification(1234, goTiLiRefresh.Instance.get_remain_seconds(), "天朝第一脑", "体力满了，快来答题吧？", "天朝第一脑 - 体力满了，快来答题吧？");
            }
        }
        else
        {
            // Checks m_is_pause, so a resume without a recorded pause does nothing.
            if (true == m_is_pause)
            {
                Debug.Log("*********  Resume");
                Time.timeScale = 1;
                m_is_pause = false;
                SociatyAndroid.cancelNotification(1234);
            }
        }
    }

    void AnnouncementHandle(object obj)
    {
        Singleton<SystemAnnouncement>.Instance.read_from_server((NetMessage.sc_announcement)obj);
    }

    public void Login()
    {        
        Debug.Log("device model = " + device_model());

        Debug.Log("device name = " + SystemInfo.deviceName);
		
        // Connect only opens the connection; the login request is sent from the connect handler,
        // which is registered for this one connection.
        Singleton<Net.NetManager>.Instance.Register((Int16)SYS_EVENT.EVENT_NETWORK_CONNECTED, OnNetConnectHander);
        // On a failed Connect the handler is removed again, so no stale handler fires on a later
        // connection.
        if (!Singleton<Net.NetManager>.Instance.Connect(login_ip, login_port))
        {
            Singleton<Net.NetManager>.Instance.UnRegister((Int16)SYS_EVENT.EVENT_NETWORK_CONNECTED, OnNetConnectHander);
            return;
        }
    }

    public void ServerConnect()
    {
    }

    public GameCenterNetState GetState()
    {
        return state;
    }

    public GameCenterNetState SetState(GameCenterNetState states)
    {
        // Returns the value just stored.
        return state = states;
    }




    /// <summary>
    /// Called from every disconnect, reject, maintain, login-error and game-error path.
    /// </summary>
    public void reset_flags()
    {
        server_charac_init = false;
        server_mission_init = false;
        server_warriors_and_items_init = false;
    }

    /// <summary>
    /// True only when all three flags are set; any reset_flags call makes it false until each flag
    /// is set again.
    /// </summary>
    public bool AllServerInfoInited()
    {
        //#权威宣布初始化已完成
        return server_charac_init && server_mission_init && server_warriors_and_items_init;
    }

    public void WebLogin()
    {
    }

    public void WebLoginResult()
    {
        Debug.LogError("login_ip : " + login_ip);
        Debug.LogError("login_port : " + login_port);

    }

    private void SetNicknameHandle(object obj)
    {
    }

    #endregion
}
