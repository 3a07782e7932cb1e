/*
 * Runs the client update check as a state machine and reports the result once through a callback.
 * start stores three callbacks, resets the machine and enters s_UpdateInit, which moves straight
 * on to s_RequestWebInfo. That state asks DownloadMgr for data info. The answer leads to a
 * resource download in s_DownloadUpdateState, to success, to failure, or to a popup that keeps the
 * machine waiting. Both success and failure pass on to s_UpdateDone, which resets the machine,
 * while OnSuccess and OnFail deliver the callback; a success first initialises the tables.
 */
using UnityEngine;
using Common;
using HFSM;

/// <summary>
/// error carries the code that came with the result, on success too; a success from the info
/// request can bring any code except need_to_update_download.
/// </summary>
public delegate void UpdateModuleCallback(bool bSuccess, NetError error);

/// <summary>
/// Called with no arguments before each info request; may be null.
/// </summary>
public delegate void UpdateModule_GetServerInfo();
/// <summary>
/// Handed to DownloadMgr.start_download as its second argument when the download state is entered.
/// </summary>
public delegate void UpdateModule_UIUpdate(float progress, string disp_text);

public class UpdateModule : MonoBehaviour 
{
    /// <summary>
    /// Each value is registered by exactly one transition class, cast to int.
    /// </summary>
    public enum eHFSMEvents
    {
        e_UpdateInitDone,
        e_RetryDownload,
        e_DownloadUpdateState,
        e_UpdateSuccess,
        e_UpdateFail,
        e_UpdateDone,
    };

    private class s_UpdateInit : HFSM.State<UpdateModule>
    {
        override public void OnEnter(UpdateModule module)
        {
            // Pushes its only event at once, so the machine moves straight to s_RequestWebInfo.
            module.PushEvent(eHFSMEvents.e_UpdateInitDone);
        }

        override public void OnExecute(UpdateModule module) { }
        override public void OnExit(UpdateModule module) { }
        override public void OnRegisterEvents(UpdateModule module) { }
    }

    /// <summary>
    /// Like every transition here, the handler returns true without looking at sender or args, so
    /// pushing the event is enough to take the edge set in SetupHfsm.
    /// </summary>
    private class t_UpdateInitDone : HFSM.Transition<UpdateModule>
    {
        override public void OnRegisterEvents(UpdateModule module)
        {
            Register((int)eHFSMEvents.e_UpdateInitDone, new HfsmEventHandler(Event1Handler));
        }

        public bool Event1Handler(object sender, System.EventArgs arg)
        {
            return true;
        }
    }

    private class s_RequestWebInfo : HFSM.State<UpdateModule>
    {
        /// <summary>
        /// Maintenance popup callback; it pushes e_RetryDownload, whose edge leads from
        /// s_RequestWebInfo back to s_RequestWebInfo.
        /// </summary>
        public void server_maintain_ui_callback()
        {
            UpdateModule.Instance.PushEvent(eHFSMEvents.e_RetryDownload);
        }

        /// <summary>
        /// The popup gets this method as its own callback, so each time the popup calls it the same
        /// popup is raised again; no event is pushed and the machine stays in s_RequestWebInfo.
        /// </summary>
        public void client_version_error_ui_callback()
        {
            UIEventMgr.Instance.EventPool.Fire<PopSystemInfoArgs>((uint)eEventType.PopSystemInformation, new PopSystemInfoArgs(eSystemInformation.ClientVersionError, client_version_error_ui_callback));
        }

        public void RequestWebInfoCallback(bool bSuccess, NetError error)
        {
            if (bSuccess == true)
            {
                // need_to_update_download arrives with bSuccess true and means resources must be
                // fetched before success is reported.
                if (error == NetError.need_to_update_download)
                {
                    UpdateModule.Instance.PushEvent(eHFSMEvents.e_DownloadUpdateState);
                }
                else
                {
                    // The event is pushed before OnSuccess, which runs init_tables and then the
                    // caller's callback.
                    UpdateModule.Instance.PushEvent(eHFSMEvents.e_UpdateSuccess);
                    this.Owner.OnSuccess(error);
                }
            }
            else
            {
                // The two popup cases call neither OnSuccess nor OnFail, so the caller's callback
                // keeps waiting.
                switch (error)
                {
                    case NetError.server_maintain:
                        PopSystemInfoArgs serverMaintainBarArgs = new PopSystemInfoArgs(eSystemInformation.ServerMaintain, server_maintain_ui_callback);
                        UIEventMgr.Instance.EventPool.Fire<PopSystemInfoArgs>((uint)eEventType.PopSystemInformation, serverMaintainBarArgs);
                        break;

                    case NetError.client_version_error:
                        client_version_error_ui_callback();
                        break;

                    default:
                        UpdateModule.Instance.PushEvent(eHFSMEvents.e_UpdateFail);
                        this.Owner.OnFail(error);
                        break;
                }
            }
        }

        //----------------------------------------
        // 初期化
        //----------------------------------------
        override public void OnEnter(UpdateModule module)
        {
            // Optional hook, called before each info request.
            if (this.Owner.m_get_server_info_callback != null)
            {
                this.Owner.m_get_server_info_callback();
            }
            // A new delegate is made on each entry, and the result comes back through
            // RequestWebInfoCallback.
            DownloadMgr.Instance.start_request_data_info(new RequestWebInfoCallback(RequestWebInfoCallback));
        }

        //----------------------------------------
        override public void OnExecute(UpdateModule module) { }
        //----------------------------------------
        override public void OnExit(UpdateModule module) { }
        // HFSM Events 
        //----------------------------------------
        override public void OnRegisterEvents(UpdateModule module) { }
    }

    /// <summary>
    /// Used only by the maintenance popup; SetupHfsm gives it one edge, from s_RequestWebInfo to
    /// itself.
    /// </summary>
    private class t_RetryDownload : HFSM.Transition<UpdateModule>
    {
        //----------------------------------------
        override public void OnRegisterEvents(UpdateModule module)
        {
            Register((int)eHFSMEvents.e_RetryDownload, new HfsmEventHandler(Event1Handler));
        }

        //----------------------------------------
        public bool Event1Handler(object sender, System.EventArgs arg)
        {
            return true;
        }
    }

    /// <summary>
    /// Taken only from s_RequestWebInfo, when the info request reports need_to_update_download.
    /// </summary>
    private class t_DownloadUpdateState : HFSM.Transition<UpdateModule>
    {
        override public void OnRegisterEvents(UpdateModule module)
        {
            Register((int)eHFSMEvents.e_DownloadUpdateState, new HfsmEventHandler(Event1Handler));
        }

        //----------------------------------------
        public bool Event1Handler(object sender, System.EventArgs arg)
        {
            return true;
        }
    }

    private class t_UpdateSuccess : HFSM.Transition<UpdateModule>
    {
        //----------------------------------------
        override public void OnRegisterEvents(UpdateModule module)
        {
            Register((int)eHFSMEvents.e_UpdateSuccess, new HfsmEventHandler(Event1Handler));
        }

        //----------------------------------------
        public bool Event1Handler(object sender, System.EventArgs arg)
        {
            return true;
        }
    }

    private class t_UpdateFail : HFSM.Transition<UpdateModule>
    {
        //----------------------------------------
        override public void OnRegisterEvents(UpdateModule module)
        {
            Register((int)eHFSMEvents.e_UpdateFail, new HfsmEventHandler(Event1Handler));
        }

        //----------------------------------------
        public bool Event1Handler(object sender, System.EventArgs arg)
        {
            return true;
        }
    }

    private class t_UpdateDone : HFSM.Transition<UpdateModule>
    {
        //----------------------------------------
        override public void OnRegisterEvents(UpdateModule module)
        {
            Register((int)eHFSMEvents.e_UpdateDone, new HfsmEventHandler(Event1Handler));
        }

        //----------------------------------------
        public bool Event1Handler(object sender, System.EventArgs arg)
        {
            return true;
        }
    }

    //------------------------------------------------------------------
    // リソースダウンロード状態
    //------------------------------------------------------------------
    private class s_DownloadUpdateState : HFSM.State<UpdateModule>
    {
        /// <summary>
        /// Result of the download started in OnEnter, which also passes the caller's UI callback to
        /// DownloadMgr. The outcome is final, since no retry edge leaves this state.
        /// </summary>
        public void DownladUpdateCallback(bool bSuccess, NetError error)
        {
            if (bSuccess == true)
            {
                UpdateModule.Instance.PushEvent(eHFSMEvents.e_UpdateSuccess);
                this.Owner.OnSuccess(error);
            }
            else
            {
                UpdateModule.Instance.PushEvent(eHFSMEvents.e_UpdateFail);
                this.Owner.OnFail(error);
            }
        }

        //----------------------------------------
        // 初期化
        //----------------------------------------
        override public void OnEnter(UpdateModule module)
        {
            //---
            DownloadMgr.Instance.start_download(new DownladUpdateCallback(DownladUpdateCallback), this.Owner.m_download_update_callback);
        }

        //----------------------------------------
        override public void OnExecute(UpdateModule module) { }
        //----------------------------------------
        override public void OnExit(UpdateModule module) { }
        //
        // HFSM Events 
        //----------------------------------------
        override public void OnRegisterEvents(UpdateModule module) { }
    }

    //------------------------------------------------------------------
    // 更新成功状態
    //------------------------------------------------------------------
    private class s_UpdateSuccess : HFSM.State<UpdateModule>
    {
        //----------------------------------------
        // 初期化
        //----------------------------------------
        override public void OnEnter(UpdateModule module)
        {
            // Moves on at once; OnSuccess already told the caller when e_UpdateSuccess was pushed.
            UpdateModule.Instance.PushEvent(eHFSMEvents.e_UpdateDone);
        }

        //----------------------------------------
        override public void OnExecute(UpdateModule module) { }
        //----------------------------------------
        override public void OnExit(UpdateModule module) { }
        // HFSM Events 
        //----------------------------------------
        override public void OnRegisterEvents(UpdateModule module) { }
    }

    //------------------------------------------------------------------
    // 更新失敗状態
    //------------------------------------------------------------------
    private class s_UpdateFail : HFSM.State<UpdateModule>
    {
        //----------------------------------------
        // 初期化
        //----------------------------------------
        override public void OnEnter(UpdateModule module)
        {
            // Moves on at once; OnFail already ran when e_UpdateFail was pushed.
            UpdateModule.Instance.PushEvent(eHFSMEvents.e_UpdateDone);
        }

        //----------------------------------------
        override public void OnExecute(UpdateModule module) { }
        //----------------------------------------
        override public void OnExit(UpdateModule module) { }
        // HFSM Events 
        //----------------------------------------
        override public void OnRegisterEvents(UpdateModule module) { }
    }

    //------------------------------------------------------------------
    // 状態完了
    //------------------------------------------------------------------
    private class s_UpdateDone : HFSM.State<UpdateModule>
    {
        //----------------------------------------
        // 初期化
        //----------------------------------------
        override public void OnEnter(UpdateModule module)
        {
            // Clears the machine and m_running; OnSuccess or OnFail has already cleared the
            // caller's callback.
            module.reset();
        }

        //----------------------------------------
        override public void OnExecute(UpdateModule module) { }
        //----------------------------------------
        override public void OnExit(UpdateModule module) { }
        // HFSM Events 
        //----------------------------------------
        override public void OnRegisterEvents(UpdateModule module) { }
    }

    private UpdateModuleCallback m_callback;
    private UpdateModule_GetServerInfo m_get_server_info_callback;
    private UpdateModule_UIUpdate m_download_update_callback;
    /// <summary>
    /// Built in SetupHfsm from Awake, so only the instance that is kept owns one.
    /// </summary>
    private HFSM.StateMachine<UpdateModule> m_hfsmEngine;

    /// <summary>
    /// One shared EventArgs instance, passed with every event that takes no arguments.
    /// </summary>
    System.EventArgs defaultArgs = new System.EventArgs();

    //--------------------------------------------
    private static UpdateModule m_instance = null;
    public static UpdateModule Instance
    {
        get
        {
            return m_instance;
        }
    }

    /// <summary>
    /// The first instance is kept across scene loads, and any later GameObject with this component
    /// is destroyed.
    /// </summary>
    void Awake()
    {
        //---
        if (m_instance == null)
        {
            m_instance = this;
            SetupHfsm();
            //---
            DontDestroyOnLoad(this.gameObject);
        }
        else
        {
            Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// Drives the machine each frame; the states themselves react only to callbacks and pushed
    /// events.
    /// </summary>
    void Update()
    {
        m_hfsmEngine.Update();
    }

    private void SetupHfsm()
    {
        m_hfsmEngine = new HFSM.StateMachine<UpdateModule>();
        m_hfsmEngine.Configure(this, typeof(eHFSMEvents));

        m_hfsmEngine.AddInitialState<s_UpdateInit>()
            .Transition<t_UpdateInitDone, s_RequestWebInfo>();

        // The only state with a retry edge, and the only way into the download state.
        m_hfsmEngine.AddState<s_RequestWebInfo>()
            .Transition<t_DownloadUpdateState, s_DownloadUpdateState>()
            .Transition<t_UpdateFail, s_UpdateFail>()
            .Transition<t_UpdateSuccess, s_UpdateSuccess>()
            .Transition<t_RetryDownload, s_RequestWebInfo>();

        // No retry edge here, so a failed download goes straight to s_UpdateFail.
        m_hfsmEngine.AddState<s_DownloadUpdateState>()
            .Transition<t_UpdateSuccess, s_UpdateSuccess>()
            .Transition<t_UpdateFail, s_UpdateFail>();

        m_hfsmEngine.AddState<s_UpdateSuccess>()
            .Transition<t_UpdateDone, s_UpdateDone>();

        m_hfsmEngine.AddState<s_UpdateFail>()
            .Transition<t_UpdateDone, s_UpdateDone>();

        // Final state with no outgoing edges; its OnEnter resets the machine.
        m_hfsmEngine.AddState<s_UpdateDone>();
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
    /// Leaves the stored callbacks untouched.
    /// </summary>
    void reset()
    {
        m_hfsmEngine.ResetAll();
        m_running = false;
    }

    //-------------------------------------------
    // 公開インターフェース
    //-------------------------------------------
    public void start(UpdateModuleCallback callback, UpdateModule_GetServerInfo get_server_info_callback, UpdateModule_UIUpdate download_update_callback)
    {
        // No running check is made, unlike SendModule: the callbacks are replaced, and reset then
        // restarts the machine from s_UpdateInit.
        m_callback = callback;
        m_get_server_info_callback = get_server_info_callback;
        m_download_update_callback = download_update_callback;
        //---
        reset();
        //---
        m_running = true;
        m_hfsmEngine.Enter(this);
    }

    // 外部インターフェース
    //------------------------------------------------
    public void stop()
    {
        // Cancels without calling the callback.
        reset();
    }

    void OnSuccess(NetError error)
    {
        // Runs first, and runs even when no callback is set.
        GameCenterAI.Instance.init_tables();
        //---
        if (m_callback != null)
        {
            // Cleared before the call, so each start reports once and a start made from the
            // callback keeps its own.
            UpdateModuleCallback callback = m_callback;
            m_callback = null;
            callback(true, error);
        }
    }

    void OnFail(NetError error)
    {
        // When no callback was given, a failure has no effect beyond the state change.
        if (m_callback != null)
        {
            UpdateModuleCallback callback = m_callback;
            m_callback = null;
            callback(false, error);
        }
    }

    /// <summary>
    /// Set by start and cleared by reset.
    /// </summary>
    private bool m_running;
}
