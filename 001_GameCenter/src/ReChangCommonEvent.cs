/*
 * Event argument types for UI popups: an empty login argument, a system-info argument carrying a
 * type, a Click value and optional text, and a text-info argument carrying only a type.
 */
using UnityEngine;
using System;
public class ShowLoginArgs : System.EventArgs 
{
	public ShowLoginArgs()
	{
		
	}
}

public class PopSystemInfoArgs : System.EventArgs
{
    public eSystemInformation m_type;
    public Click m_del;
    public string m_text;
    /// <summary>
    /// This constructor leaves m_text null.
    /// </summary>
    public PopSystemInfoArgs(eSystemInformation type, Click del)
    {
        m_type = type;
        m_del = del;
    }

    public PopSystemInfoArgs(eSystemInformation type, Click del, string text)
    {
        m_text = text;
        m_del = del;
        m_type = type;
    }
}
public class PopTextInfoArgs : System.EventArgs
{
    public eTextInformation m_type;
    public PopTextInfoArgs(eTextInformation type)
    {
        m_type = type;
    }
}
