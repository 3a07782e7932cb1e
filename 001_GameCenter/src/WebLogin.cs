/*
 * Performs the web login: start_login posts either username and password or only the device
 * identifier, together with the current server id, and waits for the WWWConnection to answer.
 * GetResult checks, in order, the transport result, the server error code, the maintenance flag,
 * the client version and the data version. The first failed check goes to LoginError, which resets
 * GameCenterNet to WaitLogin and reports a NetError to the stored callback. Only when every check
 * passes does it store the access key, set isDone and report success.
 */
using System;
using System.Collections;
using Boomlagoon.JSON;
using UnityEngine;
using GameCenter.Hfsm;

public class UserLogin : MonoBehaviour
{
    private string url;
    private bool isDone = false;

    private static UserLogin	instance = null;
    private WWWConnection	connection = null;

    public string access;
    public int errorCode;

    /// <summary>
    /// Saved by start_login; each GetResult run ends in either OnSuccess or OnFail, and both invoke
    /// it.
    /// </summary>
    private WebLoginCallback m_callback;

	public static UserLogin Instance
    {
        get
        {
            return instance;
        }
    }

	public void start_login(string username, string password, WebLoginCallback callback)
    {
        m_callback = callback;
        string imei = SystemInfo.deviceUniqueIdentifier;
        // A null or empty username or password falls back to the device-id-only login, so
        // credentials are sent only when both are non-empty.
        if (username != null && password != null && username != string.Empty && password != string.Empty)
        {
            StartCoroutine(Login(imei, username, password, DownloadMgr.Instance.CurrentServerInfo.server_id));
        }
        else
        {
            StartCoroutine(Login(imei, DownloadMgr.Instance.CurrentServerInfo.server_id));
        }
	}

	/// <summary>
    /// login with username and password
	/// </summary>
	/// <param name="username">Username.</param>
	/// <param name="password">Password.</param>
    private IEnumerator Login(string imei, string username, string password, int server_id)
    {
        Debug.Log("Web Login IMEI = " + imei);
        isDone = false;

        url = LoginUrl.LOGIN_URL;
        
        WWWForm form = new WWWForm();
        form.AddField("imei", imei);
        form.AddField("username", username);
        form.AddField("password", password);
        form.AddField("server_id", server_id);
        
        connection = new WWWConnection(url, form);
        connection.connectionEvent += GetResult;
        yield return StartCoroutine(connection.Get());
    }

    /// <summary>
    /// login with imei id only
    /// </summary>
    /// <param name="imei"></param>
    /// <returns></returns>
    private IEnumerator Login(string imei, int server_id)
    {
        Debug.Log("Web Login IMEI = " + imei);

        url = LoginUrl.LOGIN_URL;
        Debug.Log("login url = " + url);
        // make the login POST parameters
        WWWForm form = new WWWForm();
        form.AddField("imei", imei);
        form.AddField("server_id", server_id);

        connection = new WWWConnection(url, form);
        connection.connectionEvent += GetResult;
        yield return StartCoroutine(connection.Get());
    }



    private void OnSuccess()
    {
        if (m_callback != null)
        {
            m_callback.Invoke(true, NetError.success);
        }
    }

    private void OnFail(NetError error)
    {
        if (m_callback != null)
        {
            m_callback.Invoke(false, error);
        }
    }

	/// <summary>
	/// Determines whether this instance is done.
	/// </summary>
	/// <returns><c>true</c> if this instance is done; otherwise, <c>false</c>.</returns>
    public bool IsDone()
    {
        return isDone;
    }

	/// <summary>
	/// Progress this instance.
	/// </summary>
    public double Progress()
    {
        // Scales the connection progress by 0.9 and adds 10 once login has succeeded; for example,
        // progress 1 after success gives 0.9 + 10 = 10.9.
        double v = isDone ? 10 : 0;
        return connection.progress * 0.9 + v;
    }

    private void LoginError( int code )
    {
        // The state is reset before the callback runs. Codes 2 and 3 map to the no-user and
        // wrong-password errors. Every other code, including the 0 used for local failures,
        // reports the generic failure.
        GameCenterNet.Instance.State = GameCenterNetState.WaitLogin;
        eNetDisconnectReason reason = eNetDisconnectReason.web_login_fail;
        switch (code)
        {
            case 2:
                reason = eNetDisconnectReason.web_login_error_no_user;
                OnFail(NetError.web_login_error_no_user);
                break;
            case 3:
                reason = eNetDisconnectReason.web_login_error_password;
                OnFail(NetError.web_login_error_password);
                break;
            default:
                reason = eNetDisconnectReason.web_login_fail;
                OnFail(NetError.web_login_fail);
                break;
        }
    }

	IEnumerator WaitAndDisplayAgain(float waitTime) 
	{
        yield return new WaitForSeconds(waitTime);
        display_data_error();
    }

    public void OkayButtonDelegate()
    {
        StartCoroutine(WaitAndDisplayAgain(0.2f));
    }

    private void display_data_error()
    {
    }

    private void GetResult( WWWConnection connection )
    {
        // A transport error is reported as the generic failure without reading the body.
        if (connection.error())
        {
            Debug.LogError("webLogin Json data error-9!");
            LoginError(0);
            return;
        }

        try
        {
            JSONObject jsonObject = JSONObject.Parse(connection.content);
            if (jsonObject != null)
            {
                string tmp = jsonObject["error"].ToString();
                this.errorCode = int.Parse(tmp);
                // Any non-zero server code ends the login here, before version_info is read.
                if (errorCode != 0)
                {/// reach an error
                    Debug.LogError("webLogin Json data error-4! error_code: " + errorCode);
                    LoginError(errorCode);
                    return;
                }

                // return version code
                JSONObject js = jsonObject["version_info"].Obj;
                // Each check below fails with code 0, so the callback cannot tell maintenance
                // apart from a version mismatch.
                bool maintain = bool.Parse(js["maintain"].ToString());
                if (maintain)
                {
                    LoginError(0);
                    return;
                }
                // check client
                string tmpClientVer = js["client_version"].ToString();
                // server_version is recorded before the client comparison, so it is kept even when
                // that comparison fails.
                GameCenterAI.Instance.ServerVersion = js["server_version"].ToString();
                if (tmpClientVer != GameCenterAI.Instance.ClientVersion)
                {
                    LoginError(0);
                    return;
                }
                // check dataversion
                string serverdataurl = js["dataurl"].ToString();
                // The data version is the second '$'-separated piece cut at its first '.'; for
                // example, "files$12.zip" gives "12.zip", then "12", then 12. A value without '$'
                // throws and ends in the catch below.
                string[] tmpdata = serverdataurl.Split('$');
                string[] tmpdata2 = tmpdata[1].Split('.');
                int dataVersion = int.Parse(tmpdata2[0]);
                // If no DataVersion has been saved, -1 is compared, so the login fails unless the
                // server also reports -1.
                int localdataurl = PlayerPrefs.GetInt("DataVersion", -1);
                if (dataVersion != localdataurl)
                {
                    LoginError(0);
                    return;
                }

                this.access = jsonObject["accesskey"].ToString();
            }
            else
            {/// receive login fail
                Debug.LogError("webLogin Json data error-1!");
                LoginError(0);
                return;
            }
        }
        catch (System.Exception )
        {
            Debug.LogError("webLogin Json data error-3!");
            LoginError(0);
            return;
        }

        isDone = true;

        OnSuccess();
    }

    public WWWConnection GetConnection()
    {
        return connection;
    }

    /// <summary>
    /// Instance is null until this runs; DontDestroyOnLoad keeps the component across scene loads.
    /// </summary>
    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(this);
    }
}
