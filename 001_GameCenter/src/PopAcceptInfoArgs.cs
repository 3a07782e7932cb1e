/*
 * Event arguments for a pop-up: a text string plus ok and cancel Click values, all in public
 * fields.
 */
using System;

public class PopAcceptInfoArgs : EventArgs
{
    public Click m_ok_del;
    public Click m_cancel_del;
    public string m_text;
    public PopAcceptInfoArgs(Click ok_del,Click cancel_del,string text)
    {
        m_ok_del = ok_del;
        m_cancel_del = cancel_del;
        m_text = text;
    }
}
