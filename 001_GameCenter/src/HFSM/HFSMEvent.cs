/*
 * Base class that gives each instance its own HFSMMsgEngine, created in the constructor.
 * Subclasses subscribe and unsubscribe handlers by integer event id through that engine, or use it
 * directly through MsgEngine.
 */
namespace HFSM
{
    public class HFSMEvent
    {
        private HFSMMsgEngine m_msgEngine;

        public HFSMEvent()
        {
            m_msgEngine = new HFSMMsgEngine();
        }

        protected void Register(int eventId, HfsmEventHandler eventHandler)
        {
            m_msgEngine.Subscribe(eventId, eventHandler);
        }

        protected void UnRegister(int eventId, HfsmEventHandler eventHandler)
        {
            m_msgEngine.Unsubscribe(eventId, eventHandler);
        }

        protected HFSMMsgEngine MsgEngine
        {
            get { return m_msgEngine; }
        }
    }
}
