/*
 * Gives UI code one SylaRel.EventPool, built in the constructor; the property has no setter, so
 * the pool is never replaced.
 */
using UnityEngine;
using Common;

public class UIEventMgr : Singleton<UIEventMgr> 
{
    private  SylaRel.EventPool m_EventPool;

    public UIEventMgr()
    {
        m_EventPool = new SylaRel.EventPool();
    }

    public SylaRel.EventPool EventPool
    {
        get
        {
            return m_EventPool;
        }
    }

}
