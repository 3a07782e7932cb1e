/*
 * Holds the states and transitions of the hierarchical state machine that GameCenterAI builds in
 * SetupHfsm and steps from its Update. Each state does its work in OnEnter, such as starting the
 * update check, logging in or preparing a battle. It then pushes an eHFSMEvents value through
 * GameCenterAI.Instance.PushEvent, either at once or from a module or message-box callback.
 * Transitions hold no target; SetupHfsm pairs each one with the state it leads to. Failure
 * callbacks show a message box, and the box's callback pushes an event that loops back so the step
 * is tried again.
 */
using UnityEngine;
using System;
using Common;


using HFSM;

namespace GameCenter.Hfsm
{
#region State Parameters
#region _net_disconnect_reason
    /// <summary>
    /// Event arguments that carry one eNetDisconnectReason, set in the constructor and read through
    /// reason(); there is no setter.
    /// </summary>
    public class net_disconnect_args : System.EventArgs
    {
        eNetDisconnectReason m_reason;

        public net_disconnect_args(eNetDisconnectReason reason)
        {
            m_reason = reason;

        }

        public eNetDisconnectReason reason()
        {
            return m_reason;
        }
    }
#endregion

#endregion


    // Loading first Scene
    public class s_WaitFirstSceneLoaded : State<GameCenterAI>
   {
       public override void OnEnter(GameCenterAI main)
       {
           // Shows the progress dialog, which GameCenterAI only raises under UNITY_ANDROID. The
           // state pushes no event itself and waits for e_LoadFirstSceneDone, which leads to
           // s_DownloadBegin.
           GameCenterAI.Instance.start_indicator("正在初始化", "请稍等......");
       }
       
       public override void OnExecute(GameCenterAI main)
       {
       }
       
       public override void OnExit(GameCenterAI main)
       {
       }
       
       public override void OnRegisterEvents(GameCenterAI main)
       {
       }
   }
   /// <summary>
   /// Every transition here follows this pattern: OnRegisterEvents binds one eHFSMEvents id, cast
   /// to int, to Event1Handler, and the handler returns true whatever the sender or args.
   /// </summary>
   public class t_LoadFirstSceneDone : Transition<GameCenterAI>
   {
       public override void OnRegisterEvents(GameCenterAI main)
       {
           Register((int)eHFSMEvents.e_LoadFirstSceneDone,new HfsmEventHandler(Event1Handler));
       }
       public bool Event1Handler(object sender, System.EventArgs arg)
       {
           return true;
       }
   }
    // download begin.
    public class s_DownloadBegin : State<GameCenterAI>
    {
        /// <summary>
        /// The update-error box calls this back. t_UpdateDownloadFail is a self-transition on
        /// s_DownloadBegin, so OnEnter runs again and starts the update a second time.
        /// </summary>
        private void ui_OnFail()
        {
            GameCenterAI.Instance.PushEvent(eHFSMEvents.e_UpdateDownloadFail);
        }

        /// <summary>
        /// This is the final result from UpdateModule.start. On success it pushes
        /// e_UpdateDownloadSuccess toward s_BeginLoadOnce and leaves the indicator running. On
        /// failure it stops the indicator and asks the UI for an UpdateDownloadError box, and the
        /// state holds until ui_OnFail is called back.
        /// </summary>
        private void OnUpdateModuleCallback(bool bSuccess, NetError error)
        {
            UnityEngine.Debug.Log("----------- OnUpdateModuleCallback: result = " + bSuccess + ", error = " + error);
            if (bSuccess)
            {
                GameCenterAI.Instance.PushEvent(eHFSMEvents.e_UpdateDownloadSuccess);
            }
            else
            {
                GameCenterAI.Instance.stop_indicator();
                PopSystemInfoArgs tmp = new PopSystemInfoArgs(eSystemInformation.UpdateDownloadError, ui_OnFail);
                Singleton<UIEventMgr>.Instance.EventPool.Fire<PopSystemInfoArgs>((int)UIEventType.Event_PopMessageBox, tmp);

            }
        }
        /// <summary>
        /// UpdateModule calls this when it reaches the server-info step; it resets the loading bar
        /// to 0 with a checking message.
        /// </summary>
        private void OnUpdateModule_GetServerInfo_Callback()
        {
            UnityEngine.Debug.Log("----------- OnUpdateModule_GetServerInfo_Callback");
            UpdateGameLoadingBarArgs tmp = new UpdateGameLoadingBarArgs(0, "正在检测更新......");
            Singleton<UIEventMgr>.Instance.EventPool.Fire<UpdateGameLoadingBarArgs>((int)UIEventType.Event_UpdateGameLoadingBar, tmp);
        }
        /// <summary>
        /// Passes UpdateModule's progress and text to the loading bar unchanged.
        /// </summary>
        private void OnUpdateModule_UIUpdate_Callback(float progress, string disp_text)
        {
            UnityEngine.Debug.Log("----------- OnUpdateModule_UIUpdate_Callback");
            UpdateGameLoadingBarArgs tmp = new UpdateGameLoadingBarArgs(progress, disp_text);
            Singleton<UIEventMgr>.Instance.EventPool.Fire<UpdateGameLoadingBarArgs>((int)UIEventType.Event_UpdateGameLoadingBar, tmp);
        }

        public override void OnEnter(GameCenterAI main)
        {
            // LoadOnceDone lives on GameCenterAI and outlasts this state. A retry after a failed
            // update re-enters here without loading the LoadOnce scene again; only the first entry
            // starts the additive load.
            if (!GameCenterAI.Instance.LoadOnceDone)
            {
                GameCenterAI.Instance.LoadOnceDone = true;
                UnityEngine.Application.LoadLevelAdditiveAsync("LoadOnce");
            }
            
            // Puts the UI into its download-waiting view, then starts the update with three
            // callbacks: final result, server-info reached, and progress.
            Singleton<UIEventMgr>.Instance.EventPool.Fire((int)UIEventType.Event_WaitDownloading);
            
            UpdateModule.Instance.start(OnUpdateModuleCallback, OnUpdateModule_GetServerInfo_Callback, OnUpdateModule_UIUpdate_Callback);
        }

        public override void OnExecute(GameCenterAI main)
        {
        }
        
        public override void OnExit(GameCenterAI main)
        {            
        }
        
        public override void OnRegisterEvents(GameCenterAI main)
        {
        }
    }

    public class t_UpdateDownloadSuccess : Transition<GameCenterAI>
    {
        public override void OnRegisterEvents(GameCenterAI main)
        {
            Register((int)eHFSMEvents.e_UpdateDownloadSuccess, new HfsmEventHandler(Event1Handler));
        }
        public bool Event1Handler(object sender, System.EventArgs arg)
        {
            return true;
        }
    }

    /// <summary>
    /// This self-transition on s_DownloadBegin is the retry path.
    /// </summary>
    public class t_UpdateDownloadFail : Transition<GameCenterAI>
    {
        public override void OnRegisterEvents(GameCenterAI main)
        {
            Register((int)eHFSMEvents.e_UpdateDownloadFail, new HfsmEventHandler(Event1Handler));
        }
        public bool Event1Handler(object sender, System.EventArgs arg)
        {
            return true;
        }
    }

    public class s_BeginLoadOnce : State<GameCenterAI>
    {
        public override void OnEnter(GameCenterAI main)
        {
            // Pushes its completion event straight from OnEnter, so control passes on to
            // s_InitGlobalData. It does not wait on the LoadOnce level load begun in
            // s_DownloadBegin.
            GameCenterAI.Instance.PushEvent(eHFSMEvents.e_LoadLoadOnceDone);
        }

        public override void OnExecute(GameCenterAI main)
        {
        }

        public override void OnExit(GameCenterAI main)
        {
        }

        public override void OnRegisterEvents(GameCenterAI main)
        {
        }
    }

    public class t_LoadLoadOnceDone : Transition<GameCenterAI>
    {
        public override void OnRegisterEvents(GameCenterAI main)
        {
            Register((int)eHFSMEvents.e_LoadLoadOnceDone, new HfsmEventHandler(Event1Handler));
        }

        public bool Event1Handler(object sender, System.EventArgs arg)
        {
            return true;
        }
    }

    public class s_InitGlobalData : State<GameCenterAI>
    {
        public override void OnEnter(GameCenterAI main)
        {
            // FightLog is set up here before e_InitGloabDataDone moves the machine into the
            // s_InGame sub-machine, whose initial state is s_LoadGameCenter.
            Singleton<FightLog>.Instance.init();
            GameCenterAI.Instance.PushEvent(eHFSMEvents.e_InitGloabDataDone);
        }

        public override void OnExecute(GameCenterAI main)
        {
        }

        public override void OnExit(GameCenterAI main)
        {
        }

        public override void OnRegisterEvents(GameCenterAI main)
        {
        }
    }

    public class t_InitGloabDataDone : Transition<GameCenterAI>
    {
        public override void OnRegisterEvents(GameCenterAI main)
        {
            Register((int)eHFSMEvents.e_InitGloabDataDone, new HfsmEventHandler(Event1Handler));
        }

        public bool Event1Handler(object sender, System.EventArgs arg)
        {
            return true;
        }
    }

    /// <summary>
    /// Reached only through t_DataError. Hides any open progress dialog and shows the network
    /// error box; acting on it pushes e_ServerDataErrorProcessDone, which returns to s_InGame.
    /// </summary>
    public class s_ServerDataError : State<GameCenterAI>
    {
        private void ui_OnDataError()
        {
            GameCenterAI.Instance.PushEvent(eHFSMEvents.e_ServerDataErrorProcessDone);
        }

        public override void OnEnter(GameCenterAI main)
        {
            GameCenterAI.Instance.stop_indicator();
            // The NetError box gets ui_OnDataError as its callback; nothing else in this state
            // pushes an event.
            PopSystemInfoArgs tmp = new PopSystemInfoArgs(eSystemInformation.NetError, ui_OnDataError);
            Singleton<UIEventMgr>.Instance.EventPool.Fire<PopSystemInfoArgs>((int)UIEventType.Event_PopMessageBox, tmp);
        }

        public override void OnExecute(GameCenterAI main)
        {
        }

        public override void OnExit(GameCenterAI main)
        {
        }

        public override void OnRegisterEvents(GameCenterAI main)
        {
        }
    }

    public class t_ServerDataErrorProcessDone : Transition<GameCenterAI>
    {
        public override void OnRegisterEvents(GameCenterAI main)
        {
            Register((int)eHFSMEvents.e_ServerDataErrorProcessDone, new HfsmEventHandler(Event1Handler));
        }

        public bool Event1Handler(object sender, System.EventArgs arg)
        {
            return true;
        }
    }

    /// <summary>
    /// This is a StateMachine, not a plain State. SetupHfsm fills it with the lobby, login and
    /// battle states and attaches t_DataError to the sub-machine itself rather than to one inner
    /// state. Its own hooks are empty.
    /// </summary>
    public class s_InGame : StateMachine<GameCenterAI>
    {
        public override void OnEnter(GameCenterAI main)
        {            
        }

        public override void OnExecute(GameCenterAI main)
        {
        }

        public override void OnExit(GameCenterAI main)
        {
        }

        public override void OnRegisterEvents(GameCenterAI main)
        {
        }
    }

    public class t_DataError : Transition<GameCenterAI>
    {        
        public override void OnRegisterEvents(GameCenterAI main)
        {
            Register((int)eHFSMEvents.e_DataError, new HfsmEventHandler(Event1Handler));
        }

        public bool Event1Handler(object sender, System.EventArgs arg)
        {
            return true;
        }
    }
    public class s_LoadGameCenter : State<GameCenterAI>
    {
        public override void OnEnter(GameCenterAI main)
        {
            // Loads the GameCenter level through ConfigLoadMgr and starts the lobby music. No
            // event is pushed here, so the machine waits for e_LoadGameCenterDone before moving to
            // s_LoginDecision.
            ConfigLoadMgr.Instance.LoadLevel("GameCenter");
            SoundManager.Instance.ChangeBgMusic("music_main", 2);
        }

        public override void OnExecute(GameCenterAI main)
        {
        }

        public override void OnExit(GameCenterAI main)
        {
        }

        public override void OnRegisterEvents(GameCenterAI main)
        {
        }
    }

    public class t_LoadGameCenterDone : Transition<GameCenterAI>
    {
        public override void OnRegisterEvents(GameCenterAI main)
        {
            Register((int)eHFSMEvents.e_LoadGameCenterDone, new HfsmEventHandler(Event1Handler));
        }

        public bool Event1Handler(object sender, System.EventArgs arg)
        {
            return true;
        }
    }

	public class s_LoginDecision : State<GameCenterAI>
	{	
	    public override void OnEnter(GameCenterAI main)
	    {
            // Fires the UI loading indication, then branches on LoginModule.AlreadyLogin. True
            // pushes e_NoNeedToLogin and skips straight to s_InitGameCenter; false pushes e_Login
            // toward s_LoginBegin.
            Singleton<UIEventMgr>.Instance.EventPool.Fire((int)UIEventType.Event_LoadingIndicationBegin);
            
			if(LoginModule.Instance.AlreadyLogin)
			{
				GameCenterAI.Instance.PushEvent(eHFSMEvents.e_NoNeedToLogin);
			}
			else
			{
				GameCenterAI.Instance.PushEvent(eHFSMEvents.e_Login);
			}
	    }
	    
	    public override void OnExecute(GameCenterAI main)
	    {
	    }
	    
	    public override void OnExit(GameCenterAI main)
	    {
	    }
	    
	    public override void OnRegisterEvents(GameCenterAI main)
	    {
        }
	}

	public class t_Login : Transition<GameCenterAI>
	{
	    public override void OnRegisterEvents(GameCenterAI main)
	    {
            Register((int)eHFSMEvents.e_Login, new HfsmEventHandler(Event1Handler));
	    }
	    public bool Event1Handler(object sender, System.EventArgs arg)
	    {
	        return true;
	    }
	}

    public class t_NoNeedToLogin : Transition<GameCenterAI>
	{
	    public override void OnRegisterEvents(GameCenterAI main)
	    {
            Register((int)eHFSMEvents.e_NoNeedToLogin, new HfsmEventHandler(Event1Handler));
	    }
	    public bool Event1Handler(object sender, System.EventArgs arg)
	    {
	        return true;
	    }
	}

    public class s_LoginBegin : State<GameCenterAI>
    {
        /// <summary>
        /// The login-failure box calls this back. e_LoginFail is a self-transition on s_LoginBegin,
        /// so OnEnter runs again, starting the indicator and the login attempt anew.
        /// </summary>
        private void ui_OnLoginFail()
        {
            GameCenterAI.Instance.PushEvent(eHFSMEvents.e_LoginFail);
        }

        private void OnLoginModuleCallback(bool bSuccess, NetError error)
        {
            UnityEngine.Debug.Log("----------- OnLoginModuleCallback: result = " + bSuccess + ", error = " + error);
            // Unlike the update callback, this one stops the indicator on success as well as on
            // failure. Success pushes e_LoginSuccess, which leads to s_InputPlayerInfo.
            GameCenterAI.Instance.stop_indicator();
            if (bSuccess)
            {
                GameCenterAI.Instance.PushEvent(eHFSMEvents.e_LoginSuccess);
            }
            else
            {
                PopSystemInfoArgs tmp = new PopSystemInfoArgs(eSystemInformation.LoginFail, ui_OnLoginFail);
                Singleton<UIEventMgr>.Instance.EventPool.Fire<PopSystemInfoArgs>((int)UIEventType.Event_PopMessageBox, tmp);            
            }
        }

        public override void OnEnter(GameCenterAI main)
        {
            GameCenterAI.Instance.start_indicator("正在登录", "请稍等......");
            // Only the third argument, the result callback, is given; the first two are passed as
            // null.
            LoginModule.Instance.start(null, null, OnLoginModuleCallback);
        }

        public override void OnExecute(GameCenterAI main)
        {
        }

        public override void OnExit(GameCenterAI main)
        {
        }

        public override void OnRegisterEvents(GameCenterAI main)
        {
        }
    }

    public class t_LoginSuccess : Transition<GameCenterAI>
    {
        public override void OnRegisterEvents(GameCenterAI main)
        {
            Register((int)eHFSMEvents.e_LoginSuccess, new HfsmEventHandler(Event1Handler));
        }
        public bool Event1Handler(object sender, System.EventArgs arg)
        {
            return true;
        }
    }

    public class t_LoginFail : Transition<GameCenterAI>
    {
        public override void OnRegisterEvents(GameCenterAI main)
        {
            Register((int)eHFSMEvents.e_LoginFail, new HfsmEventHandler(Event1Handler));
        }
        public bool Event1Handler(object sender, System.EventArgs arg)
        {
            return true;
        }
    }
    
	public class s_InputPlayerInfo : State<GameCenterAI>
	{		
	    public override void OnEnter(GameCenterAI main)
	    {
	       // Hands this whole step to the InputPlayerInfoAI singleton, pairing its OnEnter here
	       // with its OnExit in this state's OnExit. t_InputPlayerInfoDone leads on to
	       // s_InitGameCenter, and t_RetryInputPlayerInfo leads back to this state.
	       Singleton<InputPlayerInfoAI>.Instance.OnEnter();
	    }
	    
	    public override void OnExecute(GameCenterAI main)
	    {
	    }
	    
	    public override void OnExit(GameCenterAI main)
	    {
	       Singleton<InputPlayerInfoAI>.Instance.OnExit();
	    }    

	    public override void OnRegisterEvents(GameCenterAI main)
	    {
	    }
	}
	
	public class t_InputPlayerInfoDone : Transition<GameCenterAI>
	{
	    public override void OnRegisterEvents(GameCenterAI main)
	    {
            Register((int)eHFSMEvents.e_InputPlayerInfoDone, new HfsmEventHandler(Event1Handler));
	    }
	    public bool Event1Handler(object sender, System.EventArgs arg)
	    {
	        return true;
	    }
	}
	
	public class t_RetryInputPlayerInfo : Transition<GameCenterAI>
	{
	    public override void OnRegisterEvents(GameCenterAI main)
	    {
            Register((int)eHFSMEvents.e_RetryInputPlayerInfo, new HfsmEventHandler(Event1Handler));
	    }
	    public bool Event1Handler(object sender, System.EventArgs arg)
	    {
	        return true;
	    }
	}

    // InitGameCenter
	public class s_InitGameCenter : State<GameCenterAI>
	{		
	    public override void OnEnter(GameCenterAI main)
	    {
            // Pushes done at once, so this state is a join point. Both the already-logged-in path
            // from s_LoginDecision and the path after player input reach s_InGameCenter through
            // it.
            GameCenterAI.Instance.PushEvent(eHFSMEvents.e_InitGameCenterDone);
	    }
	    
	    public override void OnExecute(GameCenterAI main)
	    {
	    }
	    
	    public override void OnExit(GameCenterAI main)
	    {
	    }
	    
	    public override void OnRegisterEvents(GameCenterAI main)
	    {
	    }
	}	

	public class t_InitGameCenterDone : Transition<GameCenterAI>
	{
	    public override void OnRegisterEvents(GameCenterAI main)
	    {
            Register((int)eHFSMEvents.e_InitGameCenterDone, new HfsmEventHandler(Event1Handler));
	    }
	    public bool Event1Handler(object sender, System.EventArgs arg)
	    {
	        return true;
	    }
	}

    // InGameCenter
    public class s_InGameCenter : State<GameCenterAI>
    {
        public override void OnEnter(GameCenterAI main)
        {
            // Besides the path from s_InitGameCenter, SetupHfsm also routes t_ReturnToGameCenter
            // here from the question-request and battle-end states. So each entry restores the
            // UI's current view and the lobby music.
            GameCenterUI.Instance.ReturnCurState();
            SoundManager.Instance.ChangeBgMusic("music_main", 2);
        }
    
        public override void OnExecute(GameCenterAI main)
        {

        }
    
        public override void OnExit(GameCenterAI main)
        {

        }
    
        public override void OnRegisterEvents(GameCenterAI main)
        {
        }


    }

    /// <summary>
    /// GameCenterAI.start_action pushes e_BattleBegin after storing the action type (Challenge,
    /// AcceptChallenge or Abandon). SetupHfsm also uses this transition from s_RequestQuestionFail
    /// and s_BattleEnd to start another battle.
    /// </summary>
    public class t_BattleBegin : Transition<GameCenterAI>
    {
        public override void OnRegisterEvents(GameCenterAI main)
        {
            Register((int)eHFSMEvents.e_BattleBegin, new HfsmEventHandler(Event1Handler));
        }
        public bool Event1Handler(object sender, System.EventArgs arg)
        {
            return true;
        }
    }


	public class s_BattleBegin : State<GameCenterAI>
	{		
	    public override void OnEnter(GameCenterAI main)
	    {		       
            // Makes a fresh BattleSummary for this round, then stops sound effects before playing
            // the start sound and switching to the battle music.
            Singleton<BattleSummary>.Instance.ReCreate();
            SoundManager.Instance.StopAllSeMusic(true);
	        SoundManager.Instance.PlaySEMusic(eAudioClip.gamestart_one, null);
	        
            SoundManager.Instance.ChangeBgMusic("music_game", 2);
	        // Pushes e_BattleInitDone straight away, which moves on to s_RequestQuestions.
	        GameCenterAI.Instance.PushEvent(eHFSMEvents.e_BattleInitDone);
	    }
	    
	    public override void OnExecute(GameCenterAI main)
	    {
	    }
	    
	    public override void OnExit(GameCenterAI main)
	    {
	    }
	    
	    public override void OnRegisterEvents(GameCenterAI main)
	    {
        }
	}	

	public class t_BattleInitDone : Transition<GameCenterAI>
	{
	    public override void OnRegisterEvents(GameCenterAI main)
	    {
            Register((int)eHFSMEvents.e_BattleInitDone, new HfsmEventHandler(Event1Handler));
	    }
	    public bool Event1Handler(object sender, System.EventArgs arg)
	    {
	        return true;
	    }
	}


}
