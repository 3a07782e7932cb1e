/*
 * Sends a change-password request as a POST form through a WWWConnection and reports the outcome
 * to subscribers of doneChangePasswordEvent. ChangePassword hooks GetResult to the connection
 * before waiting on its Get coroutine. GetResult then reads the server's numeric "error" field
 * into errorCode and raises the event. Awake registers the component as the shared Instance.
 */
using System.Collections;
using Boomlagoon.JSON;
using UnityEngine;


public class UserChangePassword : MonoBehaviour
{
    public delegate void DoneChangePassword(UserChangePassword change_password);
    public event DoneChangePassword doneChangePasswordEvent;

    private string url;
    public int errorCode;

	private static UserChangePassword	instance = null;
	public WWWConnection	connection = null;

	public UserChangePassword()
	{
		
	}

	public static UserChangePassword Instance
	{
		get 
		{ 
			return instance;
		}
	}

    public IEnumerator ChangePassword(string username, string old_password, string new_password)
    {
        url = LoginUrl.CHANGE_PASSWORD_URL;
        
        WWWForm form = new WWWForm();
        form.AddField("username", username);
        form.AddField("oldpwd", old_password);
        form.AddField("newpwd", new_password);
        Debug.LogError(url.ToString());
        connection = new WWWConnection(url, form);
        connection.connectionEvent += GetResult;
        yield return StartCoroutine(connection.Get());
    }

    /// <summary>
    /// errorCode is overwritten only when the connection reports no error, so after a network
    /// failure subscribers still see the value left by an earlier call.
    /// </summary>
    public void GetResult( WWWConnection connection )
    {
        if (!connection.error())
        {
            JSONObject jsonObject = JSONObject.Parse(connection.content);
            this.errorCode = int.Parse(jsonObject["error"].ToString());
            UnityEngine.Debug.LogError("change password error code : " + this.errorCode);
        }

        if (doneChangePasswordEvent != null)
        {
            OnFinished();
        }
    }

    public string Md5Pwd(string pwd)
    {
        // Hashes the UTF-16 bytes of pwd, then decodes the 16-byte digest back through UTF-16,
        // which yields an 8-character string rather than hex text.
        System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
        byte[] t = System.Text.Encoding.Unicode.GetBytes(pwd);
        byte[] s = md5.ComputeHash(t);
        string pwd_string = System.Text.Encoding.Unicode.GetString(s);
        return pwd_string;
    }

    private void OnFinished()
    {
        this.doneChangePasswordEvent(this);
    }

	void Awake() 
	{
		instance = this;
		DontDestroyOnLoad(this);
	}
}
