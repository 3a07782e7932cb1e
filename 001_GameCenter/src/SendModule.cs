/*
 * Sends one network message, waits for its reply through a state machine, and reports the outcome
 * once through a callback. Both start methods go through internal_start, which refuses while a
 * send is running, resets the machine and enters s_Init. s_Init shows the busy indicator and
 * checks whether NetManager is connected; if it is not, s_ReLogin runs LoginModule first.
 * s_SendMessage either sends and waits for the reply id, or hands over to
 * s_SendMessageGlobalReceiver, which adds a reply check and a timeout. Each outcome pushes
 * e_SendDone alongside OnSuccess or OnFail, which hide the indicator, clear m_running and call the
 * callback.
 */
using UnityEngine;
using System;
using Common;
using Net;
using HFSM;


public class SendModule: MonoBehaviour
{
	/// <summary>
	/// Wraps a message object so it can travel as System.EventArgs.
	/// </summary>
	public class CheckMessageEventArgs : System.EventArgs
	{
		public object msg;
		
		public CheckMessageEventArgs(object _msg)
		{
			msg = _msg;
		}
	}
	
	/// <summary>
	/// Both PushEvent overloads and each transition's Register cast these values to int, so the
	/// same numbering is used on both sides.
	/// </summary>
	public enum eHFSMEvents
	{
		e_ReLogin,
		e_SendMessage,
		e_LoginSuccess,
		e_SendMessageGlobalReceiver,
		e_CheckMessage,
		e_SendFail,
		e_SendDone,
		
	};
	
	/// <summary>
	/// Entry state; it picks the route before anything is sent.
	/// </summary>
	private class s_Init : HFSM.State<SendModule>
	{
		//----------------------------------------
		// 初期化
		//----------------------------------------
		override public void OnEnter(SendModule module)
		{
            // Shown for every send; OnSuccess, OnFail and stop are the places that close it.
            GameCenterAI.Instance.start_indicator("正在连接服务器", "请稍等......");
			if(!NetManager.Instance.isConnect()){
                //socket尚未建立
				SendModule.Instance.PushEvent(eHFSMEvents.e_ReLogin);
			}else{
                //已经建立
				SendModule.Instance.PushEvent(eHFSMEvents.e_SendMessage);
			}
		}		
		//----------------------------------------
		override public void OnExecute(SendModule module){}
		//----------------------------------------
		override public void OnExit(SendModule module){}
		// HFSM Events 
		//----------------------------------------
		override public void OnRegisterEvents(SendModule module){}
	}
	
	/// <summary>
	/// Every transition class registers one event, and its handler returns true without looking at
	/// sender or args, so the event alone selects the edge configured in SetupHfsm.
	/// </summary>
	private class t_ReLogin : HFSM.Transition<SendModule>
	{
		//----------------------------------------
		override public void OnRegisterEvents(SendModule module)
		{
			Register((int)eHFSMEvents.e_ReLogin, Event1Handler);
		}
		
		//----------------------------------------
		public bool Event1Handler( object sender, System.EventArgs arg )
		{
			return true;
		}
	}
	
	private class t_SendMessage : HFSM.Transition<SendModule>
	{
		//----------------------------------------
		override public void OnRegisterEvents(SendModule module)
		{
			Register((int)eHFSMEvents.e_SendMessage, Event1Handler);
		}
		
		//----------------------------------------
		public bool Event1Handler( object sender, System.EventArgs arg )
		{
			return true;
		}
	}
	
	private class s_ReLogin : HFSM.State<SendModule>
	{
		//----------------------------------------
		// 初期化
		//----------------------------------------
		override public void OnEnter(SendModule module)
		{
			// Passes null for the first two arguments and only waits for the result; the login
			// callback decides the next event.
			LoginModule.Instance.start(null, null, new LoginModuleCallback(OnLoginModuleCallback));
		}
		
		private void OnLoginModuleCallback(bool bSuccess, NetError error)
		{
			Debug.Log("----------- OnLoginModuleCallback: result = "+bSuccess+", error = "+error);
			// A failed login goes to s_SendFail, which reports NetError.unknown rather than the
			// login error logged above.
			if(bSuccess){
				SendModule.Instance.PushEvent(eHFSMEvents.e_LoginSuccess);
			}else{
				SendModule.Instance.PushEvent(eHFSMEvents.e_SendFail);
			}
		}
		
		//----------------------------------------
		override public void OnExecute(SendModule module){}
		//----------------------------------------
		override public void OnExit(SendModule module){}
		// HFSM Events 
		//----------------------------------------
		override public void OnRegisterEvents(SendModule module){}
	}

	private class t_LoginSuccess : HFSM.Transition<SendModule>
	{
		//----------------------------------------
		override public void OnRegisterEvents(SendModule module)
		{
			Register((int)eHFSMEvents.e_LoginSuccess, Event1Handler);
		}
		
		//----------------------------------------
		public bool Event1Handler( object sender, System.EventArgs arg )
		{
			return true;
		}
	}

	//--------------------------------------------
	// 送信失敗
	//--------------------------------------------
	private class t_SendFail : HFSM.Transition<SendModule>
	{
		//----------------------------------------
		override public void OnRegisterEvents(SendModule module)
		{
			Register((int)eHFSMEvents.e_SendFail, Event1Handler);
		}
		
		//----------------------------------------
		public bool Event1Handler( object sender, System.EventArgs arg )
		{
			return true;
		}
	}
	
	private class s_SendMessage : HFSM.State<SendModule>
	{	
		/// <summary>
		/// Any message under m_msg_id is taken as the reply; this state uses no check callback.
		/// </summary>
		public void OnMessageHander(object obj)
		{
            // The done event is pushed before the callback runs, and OnExit then removes both
            // handlers.
            SendModule.Instance.PushEvent(eHFSMEvents.e_SendDone);
			this.Owner.OnSuccess(obj, NetError.success);
		}
		
		private void OnNetDisconnectHander(object obj)
		{
			SendModule.Instance.PushEvent(eHFSMEvents.e_SendFail);
		}
		
		//----------------------------------------
		// 初期化
		//----------------------------------------
		override public void OnEnter(SendModule module)
		{
			// In timeout mode this state sends nothing itself; s_SendMessageGlobalReceiver
			// registers and sends, so the message goes out once.
			if(this.Owner.m_is_global_receiver_with_timeout)
			{
				SendModule.Instance.PushEvent(eHFSMEvents.e_SendMessageGlobalReceiver);
			}else{
				// Handlers are registered before Send, so a reply that arrives at once is not
				// missed.
				NetManager.Instance.Register(32767, OnNetDisconnectHander);
				NetManager.Instance.Register(this.Owner.m_msg_id, OnMessageHander);
				NetManager.Instance.Send(this.Owner.m_msg);
			}
		}
		
		//----------------------------------------
		override public void OnExecute(SendModule module){}
		//----------------------------------------
		override public void OnExit(SendModule module)
		{
			// Removes the two delegates added in OnEnter, and runs on every exit, including the
			// hand-over to the timeout state, where none were added.
			NetManager.Instance.UnRegister(32767, OnNetDisconnectHander);
            NetManager.Instance.UnRegister(this.Owner.m_msg_id, OnMessageHander);
		}
		
		// HFSM Events 
		//----------------------------------------
		override public void OnRegisterEvents(SendModule module){}
	}
	
	private class t_SendDone : HFSM.Transition<SendModule>
	{
		//----------------------------------------
		override public void OnRegisterEvents(SendModule module)
		{
			Register((int)eHFSMEvents.e_SendDone, Event1Handler);
		}
		
		//----------------------------------------
		public bool Event1Handler( object sender, System.EventArgs arg )
		{
			return true;
		}
	}

	private class t_SendMessageGlobalReceiver : HFSM.Transition<SendModule>
	{
		//----------------------------------------
		override public void OnRegisterEvents(SendModule module)
		{
			Register((int)eHFSMEvents.e_SendMessageGlobalReceiver, Event1Handler);
		}
		
		//----------------------------------------
		public bool Event1Handler( object sender, System.EventArgs arg )
		{
			return true;
		}
	}
	
	private class s_SendMessageGlobalReceiver : HFSM.State<SendModule>
	{
		/// <summary>
		/// Real time of the send, compared each frame in OnExecute.
		/// </summary>
		private float m_start_time;
		
		//----------------------------------------
		private void OnNetDisconnectHander(object obj)
		{
			SendModule.Instance.PushEvent(eHFSMEvents.e_SendFail);
		}

		/// <summary>
		/// A reply under the id counts only when the check callback takes it as the answer.
		/// </summary>
		private void OnMessageHander(object obj)
		{
			// An id-32767 event still fails the send here, whether or not any reply was rejected
			// by the check.
			if(this.Owner.m_is_correct_message_callback == null || this.Owner.m_is_correct_message_callback(obj))
			{
				SendModule.Instance.PushEvent(eHFSMEvents.e_SendDone);
				this.Owner.OnSuccess(obj, NetError.success);
			}
		}

		//----------------------------------------
		// 初期化
		//----------------------------------------
		override public void OnEnter(SendModule module)
		{
			// 1.HandlerのSignalEvents定義
			NetManager.Instance.Register(32767, OnNetDisconnectHander);
			NetManager.Instance.Register(this.Owner.m_msg_id, OnMessageHander);
			
			// 送信開始時間を記録
			m_start_time = Time.realtimeSinceStartup;
			
			// メッセージを送信
			NetManager.Instance.Send(this.Owner.m_msg);
		}
		
		//----------------------------------------
		override public void OnExecute(SendModule module)
		{
			// Time.realtimeSinceStartup is not scaled by Time.timeScale, so slowing the game does
			// not stretch the wait. A send at 10.0 s with a 5 s timeout fails once the clock
			// reaches 15.0 s, reported as NetError.timeout before e_SendDone is pushed.
			float curr_time = Time.realtimeSinceStartup;
			if(curr_time >= m_start_time + this.Owner.m_timeout_interval){
				this.Owner.OnFail(NetError.timeout);
				SendModule.Instance.PushEvent(eHFSMEvents.e_SendDone);
			}
		}
		//----------------------------------------
		override public void OnExit(SendModule module)
		{
			NetManager.Instance.UnRegister(32767, OnNetDisconnectHander);
			NetManager.Instance.UnRegister(this.Owner.m_msg_id, OnMessageHander);
		}
		// HFSM Events 
		//----------------------------------------
		override public void OnRegisterEvents(SendModule module){}
	}
	
	/// <summary>
	/// Reached from a failed login or the id-32767 handler, and always reports NetError.unknown.
	/// </summary>
	private class s_SendFail : HFSM.State<SendModule>
	{
		//----------------------------------------
		// 初期化
		//----------------------------------------
		override public void OnEnter(SendModule module)
		{
			SendModule.Instance.PushEvent(eHFSMEvents.e_SendDone);
			this.Owner.OnFail(NetError.unknown);
		}
		
		//----------------------------------------
		override public void OnExecute(SendModule module){}
		//----------------------------------------
		override public void OnExit(SendModule module){}
		// HFSM Events 
		//----------------------------------------
		override public void OnRegisterEvents(SendModule module){}
	}

	//--------------------------------------------
	// 送信完了
	//--------------------------------------------
	private class s_SendDone : HFSM.State<SendModule>
	{
		//----------------------------------------
		override public void OnEnter(SendModule module){}
		
		//----------------------------------------
		override public void OnExecute(SendModule module){}
		//----------------------------------------
		override public void OnExit(SendModule module){}
		// HFSM Events 
		//----------------------------------------
		override public void OnRegisterEvents(SendModule module){}
	}


	
	//
	//----------------------------------------
	private SendModuleCallback m_callback;
	/// <summary>
	/// Built once in SetupHfsm from Awake, so only the instance that is kept has one.
	/// </summary>
	private HFSM.StateMachine<SendModule> m_hfsmEngine;

	/// <summary>
	/// Reply id to wait for, paired with m_msg, the object handed to NetManager.Send;
	/// internal_start sets both.
	/// </summary>
	int m_msg_id;
	object m_msg;
	/// <summary>
	/// True routes through s_SendMessageGlobalReceiver; the two public start methods set it
	/// together with the timeout and the check callback.
	/// </summary>
	bool m_is_global_receiver_with_timeout;
	/// <summary>
	/// Seconds, read only in the timeout state, so the -1 that start stores has no effect.
	/// </summary>
	float m_timeout_interval;
	SendModule_IsCorrectMessage m_is_correct_message_callback;
	
	/// <summary>
	/// One shared EventArgs instance, passed with every event that takes no arguments.
	/// </summary>
	System.EventArgs defaultArgs = new System.EventArgs();
	
	//--------------------------------------------
	private static SendModule m_instance = null;
	public static SendModule Instance
	{
		get 
		{
			return m_instance;
		}
	}

	/// <summary>
	/// The first instance survives scene loads; any later GameObject carrying this component is
	/// destroyed, so Instance stays the first one.
	/// </summary>
	void Awake()
	{
		//---
		if(m_instance == null)
		{
			m_instance = this;
			SetupHfsm();
			DontDestroyOnLoad(this.gameObject);
		}
		else
		{
			Destroy(this.gameObject);
		}
	}
	
	void Update () 
	{
		m_hfsmEngine.Update();
	}
	
	/// <summary>
	/// Each AddState block lists the only events its state reacts to. s_SendDone has no outgoing
	/// edge and stays current until the next reset.
	/// </summary>
	private void SetupHfsm()
	{
		//---
		m_hfsmEngine = new HFSM.StateMachine<SendModule>();
		m_hfsmEngine.Configure(this, typeof(eHFSMEvents) );
		//---
		//何か変更するたびにここを変更して状態機械の遷移を分析する
		//---
		m_hfsmEngine.AddInitialState<s_Init>()
			.Transition<t_ReLogin, s_ReLogin>()
			.Transition<t_SendMessage, s_SendMessage>();
		//---
		m_hfsmEngine.AddState<s_ReLogin>()
			.Transition<t_LoginSuccess, s_SendMessage>()
            .Transition<t_SendFail, s_SendFail>();
		//---
		m_hfsmEngine.AddState<s_SendMessage>()
			.Transition<t_SendDone, s_SendDone>()
			.Transition<t_SendFail, s_SendFail>()
			.Transition<t_SendMessageGlobalReceiver, s_SendMessageGlobalReceiver>();
		//---
		m_hfsmEngine.AddState<s_SendMessageGlobalReceiver>()
			.Transition<t_SendDone, s_SendDone>()
			.Transition<t_SendFail, s_SendFail>();
		//---
		m_hfsmEngine.AddState<s_SendFail>()
			.Transition<t_SendDone, s_SendDone>();
		//---
		m_hfsmEngine.AddState<s_SendDone>();
	}
	
	public void PushEvent(eHFSMEvents hfsmEvent)
	{
		m_hfsmEngine.PushEvent((int)hfsmEvent, defaultArgs);
	}
	
	public void PushEvent(eHFSMEvents hfsmEvent, System.EventArgs args)
	{
		m_hfsmEngine.PushEvent((int)hfsmEvent, args);
	}
	
	/// <summary>
	/// Clears the machine and the running flag but keeps m_callback.
	/// </summary>
	private void reset(){
        m_hfsmEngine.ResetAll();
        m_running = false;
    }
	
	//-------------------------------------------
	// 公開インターフェース(GlobalReceiver使用)
	//-------------------------------------------
	public bool start_global_recevier_with_timeout(int msg_id, object msg, float timeout, SendModuleCallback callback, SendModule_IsCorrectMessage check_message_callback)
	{
		// check_message_callback may be null, and then any reply under msg_id is accepted.
		m_is_global_receiver_with_timeout = true;
		m_is_correct_message_callback = check_message_callback;
		m_timeout_interval = timeout;
		
		return internal_start(msg_id, msg, callback);
	}
	
	//-------------------------------------------
	// 公開インターフェース(Receiver使用)
	//-------------------------------------------
	public bool start(int msg_id,  object msg, SendModuleCallback callback)
	{
		m_is_global_receiver_with_timeout = false;
		m_is_correct_message_callback = null;
		m_timeout_interval = -1.0f;
		
		return internal_start(msg_id, msg, callback);
	}
	
	//-------------------------------------------
	// 公開インターフェース
	//-------------------------------------------
	public bool internal_start(int msg_id,  object msg, SendModuleCallback callback)
	{
		// One send at a time: a call made while running returns false and leaves the current send
		// and its callback alone.
		if(m_running)
			return false;
		
		m_msg_id = msg_id;
		m_msg = msg;
		
		m_callback = callback;
	
		// reset runs after the new values are stored and before Enter, so the machine starts fresh
		// from s_Init.
		reset();	

		m_running = true;
		m_hfsmEngine.Enter(this);
		
		return true;
	}
	
	// 外部インターフェース
	//------------------------------------------------
	public void stop()
	{
        // Cancels without calling the callback; the next start replaces the stored one.
        GameCenterAI.Instance.stop_indicator();
		reset();
	}
	
	/// <summary>
	/// m_running is cleared before the callback, so internal_start accepts a new send made from
	/// inside it.
	/// </summary>
	void OnSuccess(object obj, NetError error)
	{
        GameCenterAI.Instance.stop_indicator();
        m_running = false;
        // The callback is cleared before use, so each start reports at most once, whichever of
        // success or failure comes first, and a start made from the callback keeps its own.
        if (m_callback != null)
        {
            SendModuleCallback callback = m_callback;
            m_callback = null;
            callback(true, obj, error);
        }
    }

    /// <summary>
    /// The callback always gets a null object on failure, with timeout or unknown as the code.
    /// </summary>
    void OnFail(NetError error)
    {
        GameCenterAI.Instance.stop_indicator();
        m_running = false;
        if (m_callback != null)
        {
            SendModuleCallback callback = m_callback;
            m_callback = null;
            callback(false, null, error);
        }
    }
    
    /// <summary>
    /// Set by internal_start and cleared by reset, OnSuccess and OnFail; internal_start checks it
    /// to refuse overlapping sends.
    /// </summary>
    private bool m_running;
}
