/*
 * Registers an account by posting username, password and device id to the register URL through a
 * WWWConnection, then reports back through doneRegisterEvent. Register hooks GetResult to the
 * connection before starting its Get coroutine, so the result arrives when the request ends.
 * GetResult stores the server's numeric "error" field in errorCode and raises the event.
 */
using System.Collections;
using Boomlagoon.JSON;
using UnityEngine;


public class UserRegister : MonoBehaviour
{
    public delegate void DoneRegister(UserRegister register);
    public event DoneRegister doneRegisterEvent;

    private string url;
    public int errorCode;

	private static UserRegister	instance = null;
	public WWWConnection	connection = null;

	public UserRegister()
	{
		
	}

	public static UserRegister Instance
	{
		get 
		{ 
			return instance;
		}
	}

    /// <summary>
    /// Reads the connection created by the latest Register call, so it should be called only after
    /// Register has started; until then connection is null.
    /// </summary>
    public bool has_net_error()
    {
        return connection.error();
    }

    public IEnumerator Register(string imei, string username, string password)
    {
        url = LoginUrl.REGISTER_URL;
        
        WWWForm form = new WWWForm();
        form.AddField("username", username);
        form.AddField("password", password);
        form.AddField("imei", imei);
        connection = new WWWConnection(url, form);
        connection.connectionEvent += GetResult;
        yield return StartCoroutine(connection.Get());
    }

    public void GetResult( WWWConnection connection )
    {
        if (!connection.error())
        {
            JSONObject jsonObject = JSONObject.Parse(connection.content);
            this.errorCode = int.Parse(jsonObject["error"].ToString());
        }

        if (doneRegisterEvent != null)
        {
            OnFinished();
        }
    }

    public string Md5Pwd(string pwd)
    {
        System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
        byte[] t = System.Text.Encoding.Unicode.GetBytes(pwd);
        byte[] s = md5.ComputeHash(t);
        string pwd_string = System.Text.Encoding.Unicode.GetString(s);
        return pwd_string;
    }

    private void OnFinished()
    {
        this.doneRegisterEvent(this);
    }

	/// <summary>
	/// Instance stays null until this runs; DontDestroyOnLoad keeps the component across scene
	/// loads.
	/// </summary>
	void Awake() 
	{
		instance = this;
		DontDestroyOnLoad(this);
	}
}
