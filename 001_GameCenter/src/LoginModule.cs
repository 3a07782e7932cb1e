/*
 * Runs a player's login as a hierarchical state machine on a Unity singleton that persists across
 * scene loads. start() stores the credentials and callback, resets the engine and enters it, and
 * Update() steps it each frame. The top level runs an update download and then the s_Login
 * sub-machine. That sub-machine goes through web login, connecting and logging in to the login
 * server, connecting and logging in to the gate server, and then loading character and notice
 * data. States advance by pushing eHFSMEvents from network and service callbacks through
 * LoginModule.Instance.PushEvent, and values learned along the way, such as the login code and
 * gate address, are kept in private fields that later states read through Owner. The run ends in
 * s_LoginSuccess or s_LoginFail, which report to the caller's callback and lead to s_LoginDone,
 * where the engine is reset.
 */
using UnityEngine;
using System;
using Common;
using HFSM;

/// <summary>
/// The error argument is NetError.success on success, the update module's own error when the
/// download fails, and NetError.unknown for any failure reported from s_LoginFail.
/// </summary>
public delegate void LoginModuleCallback(bool bSuccess, NetError error);
public delegate void LoginCallback(bool bSuccess, NetError error);

public class LoginModule : MonoBehaviour
{
    #region Events
    /// <summary>
    /// These values reach the engine as ints, both when transitions register for them and when
    /// PushEvent fires them, so both sides must use the same cast; Configure receives this enum's
    /// type.
    /// </summary>
    public enum eHFSMEvents
    {
        e_LoginInitDone,

        e_DownloadSuccess,
        e_DownloadFail,

        e_Login,
        e_LoginDone,
        e_LoginSuccess,
        e_LoginFail,

        e_WebLoginSuccess,           //web登陆验证成功
        e_ConnectToLoginServerSuccess,   //连接login服务器成功
        e_LoginToLoginServerSuccess, //login服务器验证成功
        e_ConnectToGateServerSuccess,//连接gate服务器成功
        e_LoginToGateServerSuccess,  //gate服务器验证成功
        e_FetchDataFromServer,       //成功进入游戏
    }
    #endregion

    #region HFSM state
    // login init
    class s_LoginInit : State<LoginModule>
    {
        /// <summary>
        /// Pushes its completion event at once on entry, so a fresh run moves straight on to
        /// s_DownloadUpdate.
        /// </summary>
        public override void OnEnter(LoginModule module)
        {
            LoginModule.Instance.PushEvent(eHFSMEvents.e_LoginInitDone);
        }

        public override void OnExecute(LoginModule module)
        {
        }

        public override void OnExit(LoginModule module)
        {
        }

        public override void OnRegisterEvents(LoginModule module)
        {
        }
    };
    /// <summary>
    /// Each transition class below follows one pattern: OnRegisterEvents binds one eHFSMEvents
    /// value, and Event1Handler returns true without reading its arguments, so the event alone
    /// decides the move; the target state is chosen in SetupHfsm.
    /// </summary>
    class t_LoginInitDone : Transition<LoginModule>
    {
        public t_LoginInitDone()
        {
        }

        public override void OnRegisterEvents(LoginModule module)
        {
            Register((int)eHFSMEvents.e_LoginInitDone, Event1Handler);
        }

        public bool Event1Handler(object sender, EventArgs arg)
        {
            return true;;
        }
    }

    // stage 0: download update
    class s_DownloadUpdate : State<LoginModule>
    {
        /// <summary>
        /// On failure the real update error goes to the caller here. When s_LoginFail later calls
        /// OnFail(NetError.unknown), the callback has already been cleared, so the caller sees this
        /// error and not unknown.
        /// </summary>
        private void OnUpdateModuleCallback(bool bSuccess, NetError error)
        {
            if (bSuccess)
            {
                LoginModule.Instance.PushEvent(eHFSMEvents.e_DownloadSuccess);
            }
            else
            {
                LoginModule.Instance.PushEvent(eHFSMEvents.e_DownloadFail);
                Owner.OnFail(error);
            }
        }
        public override void OnEnter(LoginModule module)
        {
            // Only the completion callback is supplied; the other two arguments are passed as
            // null.
            UpdateModule.Instance.start(OnUpdateModuleCallback, null, null);
        }

        public override void OnExecute(LoginModule module)
        {
        }

        public override void OnExit(LoginModule module)
        {
        }

        public override void OnRegisterEvents(LoginModule module)
        {
        }
    };
	
    class t_DownloadSuccess : Transition<LoginModule>
    {
        public t_DownloadSuccess()
        {
        }

        public override void OnRegisterEvents(LoginModule module)
        {
            Register((int)eHFSMEvents.e_DownloadSuccess, Event1Handler);
        }

        public bool Event1Handler(object sender, EventArgs arg)
        {
            return true;;
        }
    }
    
    class t_DownloadFail : Transition<LoginModule>
    {
        public t_DownloadFail()
        {
        }

        public override void OnRegisterEvents(LoginModule module)
        {
            Register((int)eHFSMEvents.e_DownloadFail, Event1Handler);
        }

        public bool Event1Handler(object sender, EventArgs arg)
        {
            return true;;
        }
    }

    // login

    // sub state-machine s_Login
    class s_Login : StateMachine<LoginModule>
    {
        /// <summary>
        /// Registered only while the s_Login sub-machine is active, so a network disconnect counts
        /// as a login failure only during the login steps, not during the download.
        /// </summary>
        private void OnNetDisconnectHander(object obj)
        {
            LoginModule.Instance.PushEvent(eHFSMEvents.e_LoginFail);
        }

        public override void OnEnter(LoginModule module)
        {
            Singleton<Net.NetManager>.Instance.Register((Int16)SYS_EVENT.EVENT_NETWORK_DISCONNECTED, OnNetDisconnectHander);
        }

        public override void OnExecute(LoginModule module)
        {
        }

        public override void OnExit(LoginModule module)
        {
            Singleton<Net.NetManager>.Instance.UnRegister((Int16)SYS_EVENT.EVENT_NETWORK_DISCONNECTED, OnNetDisconnectHander);
        }

        public override void OnRegisterEvents(LoginModule module)
        {
        }
    };
    class t_LoginFail : Transition<LoginModule>
    {
        public t_LoginFail()
        {
        }

        public override void OnRegisterEvents(LoginModule module)
        {
            Register((int)eHFSMEvents.e_LoginFail, Event1Handler);
        }

        public bool Event1Handler(object sender, EventArgs arg)
        {
            return true;;
        }
    }

    class t_LoginDone : Transition<LoginModule>
    {
        public t_LoginDone()
        {
        }

        public override void OnRegisterEvents(LoginModule module)
        {
            Register((int)eHFSMEvents.e_LoginDone, Event1Handler);
        }

        public bool Event1Handler(object sender, EventArgs arg)
        {
            return true;;
        }
    }
    
    // sub states of s_Login
    class s_LoginWeb : State<LoginModule>
    {
        /// <summary>
        /// Success moves to s_ConnectToLoginServer. Failure pushes e_LoginFail, which the
        /// transition on the whole s_Login machine turns into s_LoginFail.
        /// </summary>
        public void WebLoginCallback(bool bSuccess, NetError error)
        {
            if(bSuccess == true)
            {
                Debug.Log("---- web login success!");

                LoginModule.Instance.PushEvent(eHFSMEvents.e_WebLoginSuccess);
            }
            else
            {
                Debug.Log("---- web login failed!");

                LoginModule.Instance.PushEvent(eHFSMEvents.e_LoginFail);
            }
        }

        public override void OnEnter(LoginModule module)
        {            
            Debug.Log("---- begin web login");
			// The credentials come from the private fields that start() filled before entering the
			// machine; nested classes may read them directly.
			UserLogin.Instance.start_login(module.m_username, module.m_password, WebLoginCallback);
        }

        public override void OnExecute(LoginModule module)
        {
        }

        public override void OnExit(LoginModule module)
        {
        }

        public override void OnRegisterEvents(LoginModule module)
        {
        }
    };
    
    class t_WebLoginSuccess : Transition<LoginModule>
    {
        public t_WebLoginSuccess()
        {
        }

        public override void OnRegisterEvents(LoginModule module)
        {
            Register((int)eHFSMEvents.e_WebLoginSuccess, Event1Handler);
        }

        public bool Event1Handler(object sender, EventArgs arg)
        {
            return true;;
        }
    }
    
    class s_ConnectToLoginServer : State<LoginModule>
    {
        private void OnNetConnectHander(object obj)
        {
            Debug.Log("---- Connecting To LoginServer Successfully!");

            LoginModule.Instance.PushEvent(eHFSMEvents.e_ConnectToLoginServerSuccess);
        }

        public override void OnEnter(LoginModule module)
        {
            // The connected handler is registered before Connect is called, so a connection that
            // completes during the Connect call itself is still seen.
            Singleton<Net.NetManager>.Instance.Register((Int16)SYS_EVENT.EVENT_NETWORK_CONNECTED, OnNetConnectHander);

            // The login server address comes from DownloadMgr's current server entry and is copied
            // into GameCenterNet before connecting.
            ServerInfo server_info = DownloadMgr.Instance.CurrentServerInfo;
            GameCenterNet.Instance.LoginIp = server_info.ip;
            GameCenterNet.Instance.LoginPort = server_info.port;

            Debug.Log("login_ip : " + GameCenterNet.Instance.LoginIp);
            Debug.Log("login_port : " + GameCenterNet.Instance.LoginPort);

            Debug.Log("---- Connect To LoginServer");
            // A false return from Connect fails the login at once; otherwise the state waits for
            // EVENT_NETWORK_CONNECTED.
            if(Singleton<Net.NetManager>.Instance.Connect(GameCenterNet.Instance.LoginIp, GameCenterNet.Instance.LoginPort) == false)
            {
                LoginModule.Instance.PushEvent(eHFSMEvents.e_LoginFail);
            }              
        }

        public override void OnExecute(LoginModule module)
        {
        }

        public override void OnExit(LoginModule module)
        {
            // s_ConnectToGateServer listens for the same connected event, so this handler must be
            // removed here, or the later gate connection would also fire
            // e_ConnectToLoginServerSuccess.
            Singleton<Net.NetManager>.Instance.UnRegister((Int16)SYS_EVENT.EVENT_NETWORK_CONNECTED, OnNetConnectHander);
        }

        public override void OnRegisterEvents(LoginModule module)
        {
        }
    };
    
    class t_ConnectToLoginServerSuccess : Transition<LoginModule>
    {
        public t_ConnectToLoginServerSuccess()
        {
        }

        public override void OnRegisterEvents(LoginModule module)
        {
            Register((int)eHFSMEvents.e_ConnectToLoginServerSuccess, Event1Handler);
        }

        public bool Event1Handler(object sender, EventArgs arg)
        {
            return true;;
        }
    }
	
	class s_LoginToLoginServer : State<LoginModule> {
		
		/// <summary>
		/// Handles the sc_login reply. The cast throws InvalidCastException if the payload is not
		/// an sc_login.
		/// </summary>
		private void LoginHandler(object obj){
			NetMessage.sc_login msg = (NetMessage.sc_login)obj;
			// The login code and both ids are stored before result is checked, so a failed reply
			// still overwrites them.
			Owner.m_LoginCode = msg.login_code;
			LocalPlayer.Instance.AccountId=msg.account_id;
			LocalPlayer.Instance.CharacterId=msg.character_id;
            Debug.LogWarning ("account_id" + msg.account_id);
            Debug.LogWarning ("character_id" + msg.character_id);
			if (!msg.result) {
                Debug.Log("---- Login To LoginServer failed-1!");

			    LoginModule.Instance.PushEvent(eHFSMEvents.e_LoginFail);
				return;
			}
			
            Debug.Log("---- Login To LoginServer Success!");
			
			byte[] ip = msg.gate_ip;
			byte[] port=msg.gate_port;
			// The gate address arrives as UTF-8 bytes; for example, port bytes spelling "8000"
			// decode to the string "8000" and parse to 8000. int.Parse throws a FormatException if
			// the text is not an integer.
			Owner.m_GateIP = CodeConverter.UTF8BytesToString (ip);
			string  gatePort=CodeConverter.UTF8BytesToString (port);
			Owner.m_GatePort =int.Parse(gatePort) ;
			LoginModule.Instance.PushEvent(eHFSMEvents.e_LoginToLoginServerSuccess);
		}
		
		public override void OnEnter(LoginModule module) {
			// The reply handler is registered before the request goes out, so an early sc_login is
			// not missed.
			Singleton<Net.NetManager>.Instance.Register ((int)NetMessage.Packet.propMsgIDEnum.sc_login, LoginHandler);

			Debug.Log ("---- Login To LoginServer");

			GameCenterNet.Instance.LoginToLoginServer ();
        }

        public override void OnExecute(LoginModule module)
        {
        }

        public override void OnExit(LoginModule module)
        {
			Singleton<Net.NetManager>.Instance.UnRegister ((int)NetMessage.Packet.propMsgIDEnum.sc_login, LoginHandler);
        }

        public override void OnRegisterEvents(LoginModule module)
        {
        }
    };
	
    class t_LoginToLoginServerSuccess : Transition<LoginModule>
    {
        public t_LoginToLoginServerSuccess()
        {
        }

        public override void OnRegisterEvents(LoginModule module)
        {
            Register((int)eHFSMEvents.e_LoginToLoginServerSuccess, Event1Handler);
        }

        public bool Event1Handler(object sender, EventArgs arg)
        {
            return true;;
        }
    }
	
    class s_ConnectToGateServer : State<LoginModule>
    {
        private void OnNetConnectHander(object obj)
        {
            Debug.Log("---- Connect To GateServer Success!");
            LoginModule.Instance.PushEvent(eHFSMEvents.e_ConnectToGateServerSuccess);
        }

        public override void OnEnter(LoginModule module)
        {
            Singleton<Net.NetManager>.Instance.Register((Int16)SYS_EVENT.EVENT_NETWORK_CONNECTED, OnNetConnectHander);

			Debug.Log("---- Connecting To GateServer!");
			// Uses the gate address that s_LoginToLoginServer decoded and stored on the owner.
			if(Singleton<Net.NetManager>.Instance.Connect(Owner.m_GateIP, Owner.m_GatePort) == false)
			{
				LoginModule.Instance.PushEvent(eHFSMEvents.e_LoginFail);
			}     
        }

        public override void OnExecute(LoginModule module)
        {
        }

        public override void OnExit(LoginModule module)
        {
            Singleton<Net.NetManager>.Instance.UnRegister((Int16)SYS_EVENT.EVENT_NETWORK_CONNECTED, OnNetConnectHander);
        }

        public override void OnRegisterEvents(LoginModule module)
        {
        }
    };
    
    class t_ConnectToGateServerSuccess : Transition<LoginModule>
    {
        public t_ConnectToGateServerSuccess()
        {
        }

        public override void OnRegisterEvents(LoginModule module)
        {
            Register((int)eHFSMEvents.e_ConnectToGateServerSuccess, Event1Handler);
        }

        public bool Event1Handler(object sender, EventArgs arg)
        {
            return true;;
        }
    }
	
	class s_LoginToGateServer : State<LoginModule> {
		void sc_character_info_ready_handler(object obj) {
			Debug.Log("---- Login To GateServer Success!");
            LoginModule.Instance.PushEvent(eHFSMEvents.e_LoginToGateServerSuccess);
		}
		
		public override void OnEnter(LoginModule module) {
			Singleton<Net.NetManager>.Instance.Register ((int)NetMessage.Packet.propMsgIDEnum.sc_character_info_ready, sc_character_info_ready_handler);

			Debug.Log ("---- Login To GateServer");
			// Sends back the login code and ids that the login server returned; the gate replies
			// with sc_character_info_ready, which moves the machine on.
			NetMessage.cs_login_gate msg = new NetMessage.cs_login_gate ();
			msg.login_code = Owner.m_LoginCode;
			msg.account_id=LocalPlayer.Instance.AccountId;
			msg.character_id=LocalPlayer.Instance.CharacterId;
			
			Debug.LogWarning("account_id" + LocalPlayer.Instance.AccountId);
            Debug.LogWarning ("character_id" + LocalPlayer.Instance.CharacterId);
			
			Singleton<Net.NetManager>.Instance.Send (msg);
		}
		
		public override void OnExecute(LoginModule module)
		{
		}
		
		public override void OnExit(LoginModule module)
		{
			Singleton<Net.NetManager>.Instance.UnRegister ((int)NetMessage.Packet.propMsgIDEnum.sc_character_info_ready, sc_character_info_ready_handler);
		}
		
		public override void OnRegisterEvents(LoginModule module)
		{
		}
	};
	
    class t_LoginToGateServerSuccess : Transition<LoginModule>
    {
        public t_LoginToGateServerSuccess()
        {
        }

        public override void OnRegisterEvents(LoginModule module)
        {
            Register((int)eHFSMEvents.e_LoginToGateServerSuccess, Event1Handler);
        }

        public bool Event1Handler(object sender, EventArgs arg)
        {
            return true;;
        }
    }
    
    class s_LoginToGateServerSuccess : State<LoginModule>
    {
		private bool m_character_read;
		private bool m_notice_read;

		/// <summary>
		/// Sends one verification purchase request for each stored receipt that belongs to the
		/// current account. Receipts for other accounts are skipped and left where they are.
		/// </summary>
		private void Send_Local_Stored_Receipts()
		{
            Debug.Log("----------send receipts, LocalPlayer.Instance.AccountId = " + LocalPlayer.Instance.AccountId);
			
			foreach(AppStoreReceipt receipt in LocalPref.ReceiptList)
			{	
                Debug.Log("receipt.account_id = " + receipt.account_id);
				if(receipt.account_id == LocalPlayer.Instance.AccountId)
				{
                    Debug.Log("receipt.account_id = " + receipt.account_id);
					NetMessage.cs_buy_item_request request = new NetMessage.cs_buy_item_request();
					
					// is_verify is set to true and the stored pay code, order id, trade id and
					// order type are copied into an MMarket receipt.
					request.is_verify = true;
					request.receipt = new NetMessage.Receipt();
					request.receipt.receipt_type = NetMessage.Receipt.type.MMarket;
					request.receipt.unique_id = receipt.unique_id;
					request.receipt.MMarket_receipt = new NetMessage.Receipt.MMarket();
					request.receipt.MMarket_receipt.pay_code = receipt.payCode;
					request.receipt.MMarket_receipt.order_id = receipt.orderID;
					request.receipt.MMarket_receipt.trade_id = receipt.tradeID;
					request.receipt.MMarket_receipt.order_type = receipt.orderType;
					
					Singleton<Net.NetManager>.Instance.Send(request);
					
                    Debug.Log("send receipt......");
				}
			}
		}
		
		private void CharacterInfoHandler(object obj){
            Debug.LogWarning("----------- CharacterInfoHandler");
			NetMessage.sc_character_info msg=(NetMessage.sc_character_info)obj;
			LocalPlayer.Instance.read_character_info(msg);            
			
			// Receipts are sent only after the character data has been read, and only on a first
			// login, because this handler is registered only when m_AlreadyLogin is false.
			Send_Local_Stored_Receipts();
			
			m_character_read = true;
			if (m_notice_read)
				LoginModule.Instance.PushEvent(eHFSMEvents.e_LoginSuccess);
		}
		
		private void NoticeInfoHandler(object obj){
            Debug.LogWarning ("----------- NoticeInfoHandler");
			NetMessage.sc_notice_init msg = (NetMessage.sc_notice_init)obj;

            Singleton<BattleAnnouncement>.Instance.read_init_data_from_server(msg);
			
			// The login moves on once both this and sc_character_info have been read, in either
			// order; OnExit then unregisters both handlers.
			m_notice_read = true;
			if (m_character_read)
				LoginModule.Instance.PushEvent(eHFSMEvents.e_LoginSuccess);
		}
		
        public override void OnEnter(LoginModule module)
        {
			// After an earlier success in this process, the character and notice requests are
			// skipped and the login succeeds right after the gate login.
			if(Owner.m_AlreadyLogin)
			{
				LoginModule.Instance.PushEvent(eHFSMEvents.e_LoginSuccess);
			}
			else
			{
				// Both flags are cleared before the handlers are registered, so flags left over
				// from an earlier run cannot trigger success early.
				m_character_read = m_notice_read = false;
	            Singleton<Net.NetManager>.Instance.Register ((int)NetMessage.Packet.propMsgIDEnum.sc_character_info, CharacterInfoHandler);
	            Singleton<Net.NetManager>.Instance.Register ((int)NetMessage.Packet.propMsgIDEnum.sc_notice_init, NoticeInfoHandler);
				
	            NetMessage.cs_character_info_request request = new NetMessage.cs_character_info_request ();
	            Singleton<Net.NetManager>.Instance.Send (request);
			}
        }

        public override void OnExecute(LoginModule module)
        {
        }

        public override void OnExit(LoginModule module)
        {
			Singleton<Net.NetManager>.Instance.UnRegister ((int)NetMessage.Packet.propMsgIDEnum.sc_character_info, CharacterInfoHandler);
			Singleton<Net.NetManager>.Instance.UnRegister ((int)NetMessage.Packet.propMsgIDEnum.sc_notice_init, NoticeInfoHandler);
        }

        public override void OnRegisterEvents(LoginModule module)
        {
        }
    };
    
    class t_FetchDataFromServer : Transition<LoginModule>
    {
        public t_FetchDataFromServer()
        {
        }

        public override void OnRegisterEvents(LoginModule module)
        {
            Register((int)eHFSMEvents.e_FetchDataFromServer, Event1Handler);
        }

        public bool Event1Handler(object sender, EventArgs arg)
        {
            return true;;
        }
    }

    class t_LoginSuccess : Transition<LoginModule>
    {
        public t_LoginSuccess()
        {
        }

        public override void OnRegisterEvents(LoginModule module)
        {
            Register((int)eHFSMEvents.e_LoginSuccess, Event1Handler);
        }

        public bool Event1Handler(object sender, EventArgs arg)
        {
            return true;;
        }
    }

    class s_WaitServerInitData : State<LoginModule>
    {
        public override void OnEnter(LoginModule module)
        {
        }

        public override void OnExecute(LoginModule module)
        {
        }

        public override void OnExit(LoginModule module)
        {
        }

        public override void OnRegisterEvents(LoginModule module)
        {
        }
    };

    class s_LoginSuccess : State<LoginModule>
    {
        public override void OnEnter(LoginModule module)
        {
            // This flag survives reset() and stop(), so every later start() takes the shortcut in
            // s_LoginToGateServerSuccess until AlreadyLogin is set back to false.
            Owner.m_AlreadyLogin = true;

            // The completion event is pushed before the caller's callback runs.
            LoginModule.Instance.PushEvent(eHFSMEvents.e_LoginDone);
            module.OnSuccess(NetError.success);
        }

        public override void OnExecute(LoginModule module)
        {
        }

        public override void OnExit(LoginModule module)
        {
        }

        public override void OnRegisterEvents(LoginModule module)
        {
        }
    };
    
    class s_LoginFail : State<LoginModule>
    {
        public override void OnEnter(LoginModule module)
        {
            // Reaches the caller only if no earlier step has already reported; after a download
            // failure the callback has been cleared and this call does nothing.
            LoginModule.Instance.PushEvent(eHFSMEvents.e_LoginDone);
            module.OnFail(NetError.unknown);
        }

        public override void OnExecute(LoginModule module)
        {
        }

        public override void OnExit(LoginModule module)
        {
        }

        public override void OnRegisterEvents(LoginModule module)
        {
        }
    };

    // login done
    class s_LoginDone : State<LoginModule>
    {
        public override void OnEnter(LoginModule module)
        {
            // Resets the engine when either outcome ends; the callback, credentials and
            // m_AlreadyLogin are kept.
            module.reset();
        }

        public override void OnExecute(LoginModule module)
        {
        }

        public override void OnExit(LoginModule module)
        {
        }

        public override void OnRegisterEvents(LoginModule module)
        {
        }
    };
    #endregion


    #region static member
    /// <summary>
    /// Set by the first instance's Awake. Every state reaches the module through it, so it must be
    /// set before start() is called.
    /// </summary>
    private static LoginModule m_instance = null;
    public static LoginModule Instance { get { return m_instance; } }
    /// <summary>
    /// Setting this to false makes the next login request character and notice data again and
    /// resend stored receipts.
    /// </summary>
    public bool AlreadyLogin { get { return this.m_AlreadyLogin; } set { this.m_AlreadyLogin = value; } }
    #endregion
    #region normal member
    private LoginModuleCallback m_callback;

    //HFSM engine
    private HFSM.StateMachine<LoginModule> m_hfsmEngine = null;
    
    // state flag
    private bool m_running = false;

    // params
    private string m_username;
    private string m_password;
    /// <summary>
    /// Opaque code from the sc_login reply, passed on unchanged in cs_login_gate.
    /// </summary>
    private byte[] m_LoginCode;
    /// <summary>
    /// Gate server host and port, decoded from sc_login and used by s_ConnectToGateServer.
    /// </summary>
    private string m_GateIP;
    private int m_GatePort;
    
    // states
    private bool m_AlreadyLogin;
    
    #endregion

	void Awake()
	{
		// Only the first instance builds the state machine and survives scene loads; any later
		// copy destroys its own GameObject.
		if(m_instance==null)
		{
			m_instance=this;
            SetupHfsm();
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			Destroy(gameObject);
		}
	}
	
    void Update()
    {
        // Steps the engine every frame, whether or not a login is running.
        m_hfsmEngine.Update();
    }

    // setup Hfsm
    void SetupHfsm()
    {
        m_hfsmEngine = new StateMachine<LoginModule>();

        // Binds this module as the owner and gives the engine the event enum type before any
        // states are added.
        m_hfsmEngine.Configure(this, typeof(eHFSMEvents));
		
		//Login Stage
        m_hfsmEngine.AddInitialState<s_LoginInit>().Transition<t_LoginInitDone, s_DownloadUpdate>();
        // A download success enters the s_Login sub-machine, and a download failure goes straight
        // to s_LoginFail.
        m_hfsmEngine.AddState<s_DownloadUpdate>().Transition<t_DownloadSuccess, s_Login>().Transition<t_DownloadFail, s_LoginFail>();
        m_hfsmEngine.AddState<s_LoginFail>().Transition<t_LoginDone, s_LoginDone>();
        m_hfsmEngine.AddState<s_LoginDone>();
        // login sub-hfsm
        StateMachine<LoginModule> loginStateMachine = m_hfsmEngine.AddStateMachine<s_Login>();
        // These transitions belong to the s_Login machine as a whole, so an e_LoginFail pushed by
        // any of its substates or by the disconnect handler leads out to s_LoginFail, and
        // e_LoginDone leads to s_LoginDone.
        loginStateMachine.Transition<t_LoginFail, s_LoginFail>().Transition<t_LoginDone, s_LoginDone>();
        loginStateMachine.AddInitialState<s_LoginWeb>().Transition<t_WebLoginSuccess, s_ConnectToLoginServer>();
        loginStateMachine.AddState<s_ConnectToLoginServer>().Transition<t_ConnectToLoginServerSuccess, s_LoginToLoginServer>();
        loginStateMachine.AddState<s_LoginToLoginServer>().Transition<t_LoginToLoginServerSuccess, s_ConnectToGateServer>();
        loginStateMachine.AddState<s_ConnectToGateServer>().Transition<t_ConnectToGateServerSuccess, s_LoginToGateServer>();
        loginStateMachine.AddState<s_LoginToGateServer>().Transition<t_LoginToGateServerSuccess, s_LoginToGateServerSuccess>();
        // Either e_FetchDataFromServer, which leads to s_WaitServerInitData, or e_LoginSuccess,
        // which leads to s_LoginSuccess, can move the machine out of this state.
        loginStateMachine.AddState<s_LoginToGateServerSuccess>().Transition<t_FetchDataFromServer, s_WaitServerInitData>().Transition<t_LoginSuccess, s_LoginSuccess>();
        loginStateMachine.AddState<s_WaitServerInitData>().Transition<t_LoginSuccess, s_LoginSuccess>();
        loginStateMachine.AddState<s_LoginSuccess>();
    }

    // event management
    public void PushEvent(eHFSMEvents hfsmEvent)
    {
        // Uses one shared EventArgs instance for every event pushed without arguments.
        m_hfsmEngine.PushEvent((int)hfsmEvent, defaultArgs);
    }

    public void PushEvent(eHFSMEvents hfsmEvent, EventArgs args)
    {
        m_hfsmEngine.PushEvent((int)hfsmEvent, args);
    }

    /// <summary>
    /// Created by the field initializer when the component is constructed, so it already exists
    /// when Awake or any state pushes an event.
    /// </summary>
    EventArgs defaultArgs = new EventArgs();

    /// <summary>
    /// Clears only the engine state and the running flag. The callback, credentials, gate data and
    /// m_AlreadyLogin stay as they are.
    /// </summary>
    private void reset()
    {
        // reset state
        m_hfsmEngine.ResetAll();
        m_running = false;
    }

    // start login
    public void start(string username, string password, LoginModuleCallback callback)
    {
        // The credentials are kept for s_LoginWeb and are also copied to GameCenterNet.
        m_username = username;
        m_password = password;
        GameCenterNet.Instance.Username = username;
        GameCenterNet.Instance.Password = password;

        m_callback = callback;

        // reset state
        reset();

        // init hfsm
        m_running = true;
        // The machine is entered only after reset(), so each call begins again from s_LoginInit.
        m_hfsmEngine.Enter(this);
    }

    // stop login
    public void stop()
    {
        // Stops the machine but leaves any pending callback in place; it is replaced by the next
        // start().
        reset();
    }
    
    private void OnSuccess(NetError error)
    {
        if(m_callback != null)
        {
            LoginModuleCallback callback = m_callback;
            m_callback = null;
            callback(true, error);
        }
    }

    /// <summary>
    /// The callback is cleared before it fires, so each start() reports at most once, whichever of
    /// success or failure comes first, and a start() made from the callback keeps its own.
    /// </summary>
    private void OnFail(NetError error)
    {
        if(m_callback != null)
        {
            LoginModuleCallback callback = m_callback;
            m_callback = null;
            callback(false, error);
        }
    }
}
