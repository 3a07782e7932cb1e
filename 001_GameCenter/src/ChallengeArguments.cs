/*
 * Event arguments for challenge UI: ChallengeNoticeArgs carries a NoticeBase and an index in
 * public fields, and ChallengeAcceptArgs carries two Click values for ensure and cancel.
 */
using System;

public class ChallengeNoticeArgs : EventArgs
{
    public NoticeBase m_notice;
    public int m_index;

    public ChallengeNoticeArgs(NoticeBase notice,int index)
    {
        m_notice = notice;
        m_index = index;
    }
}

public class ChallengeAcceptArgs : EventArgs
{
    /// <summary>
    /// Set only by the constructor; the Ensure and Cancel properties have no setters.
    /// </summary>
    Click m_ensure;
    Click m_cancel;

    public ChallengeAcceptArgs(Click ensure, Click cancel)
    {
        m_cancel = cancel;
        m_ensure = ensure;  
    }
    public Click Ensure
    {
        get
        {
            return m_ensure;
        }
    }
    public Click Cancel
    {
        get
        {
            return m_cancel;
        }
    }
}
