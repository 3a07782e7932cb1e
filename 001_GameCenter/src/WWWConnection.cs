/*
 * Wraps a Unity WWW request, which starts as soon as the object is constructed, as a GET or, with
 * a form, a POST. Running Get as a coroutine waits for completion and then raises connectionEvent;
 * the properties read the request's state.
 */
using UnityEngine;
using System.Collections;

public class WWWConnection
{
	private WWW www;

	public delegate void Callback(WWWConnection connection);
	public event Callback connectionEvent;

	public WWWConnection(string url)
	{
		www = new WWW(url);
	}
	public WWWConnection(string url, WWWForm form)
	{
		www = new WWW(url, form);
    }
	public IEnumerator Get()
	{
		yield return www;
		
		// Calling the delegate if there is anyone registered
		if(connectionEvent != null)
			connectionEvent(this);
	}

    public bool isDone
    {
    	get { return IsDone(); }
    }

    public float progress
    {
        get
        {
            return Progress();
        }
    }

    public string content
    {
        get
        {
            return Content();
        }
    }
    /// <summary>
    /// True whenever WWW reports a non-empty error string.
    /// </summary>
    public bool error()
    {
        return !string.IsNullOrEmpty(www.error);
    }

    private bool IsDone()
    {
        return www.isDone;
    }

    private float Progress()
    {
        return www.progress;
    }

    private string Content()
    {
        return www.text;
    }
	
    public WWW GetWWW()
    {
        return www;
    }

}
