// Part of the Unity engine stand-in (stubs/UnityEngine): coroutines and what they can yield
// (null or any value, WaitForSeconds, WWW, AsyncOperation, Coroutine, IEnumerator).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    /// <summary>Resumes the coroutine once Time.time has advanced by the seconds (scaled time, which
    /// follows the real clock).</summary>
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    /// <summary>A level load started by Application.LoadLevelAsync; done when the level is loaded.</summary>
    public class AsyncOperation : YieldInstruction
    {
        bool m_done;

        public bool isDone { get { return m_done; } }
        public float progress { get { return m_done ? 1f : 0f; } }

        internal void Finish() { m_done = true; }
    }

    /// <summary>A running coroutine; yielding it waits until it has finished.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        static readonly List<Coroutine> s_running = new List<Coroutine>();

        MonoBehaviour m_owner;
        IEnumerator m_routine;
        object m_wait;
        int m_waitFrame;
        double m_resumeAt;
        Coroutine m_waiter;
        bool m_done;

        Coroutine() { }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null)
                return null;
            if (owner.m_destroyed || !owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine { m_owner = owner, m_routine = routine };
            s_running.Add(co);
            co.Step();
            return co;
        }

        /// <summary>Stops all the owner's coroutines.</summary>
        internal static void Stop(MonoBehaviour owner)
        {
            foreach (Coroutine co in s_running.ToArray())
                if (co.m_owner == (object)owner)
                    co.End(false);
        }

        internal static void Clear()
        {
            foreach (Coroutine co in s_running)
                co.m_done = true;
            s_running.Clear();
        }

        /// <summary>Steps every coroutine whose wait is over (the pass after Update).</summary>
        internal static void StepAll()
        {
            foreach (Coroutine co in s_running.ToArray())
                if (!co.m_done && co.Ready())
                    co.Step();
        }

        bool Ready()
        {
            if (Time.frameCount <= m_waitFrame)
                return false;
            if (m_wait is WaitForSeconds)
                return Time.time >= m_resumeAt;
            if (m_wait is WWW www)
                return www.isDone;
            if (m_wait is AsyncOperation op)
                return op.isDone;
            if (m_wait is Coroutine inner)
                return inner.m_done;
            return true;
        }

        void Step()
        {
            while (!m_done)
            {
                bool more;
                try
                {
                    more = m_routine.MoveNext();
                }
                catch (System.Exception e)
                {
                    Debug.LogException(e);
                    more = false;
                }
                if (!more || m_done)
                {
                    End(true);
                    return;
                }
                object y = m_routine.Current;
                if (y is IEnumerator nested)
                    y = Start(m_owner, nested);
                m_wait = y;
                m_waitFrame = Time.frameCount;
                if (y is WaitForSeconds wait)
                    m_resumeAt = Time.time + wait.m_Seconds;
                if (y is Coroutine inner)
                {
                    if (!inner.m_done)
                    {
                        inner.m_waiter = this;
                        return;
                    }
                    continue;
                }
                return;
            }
        }

        /// <summary>A coroutine that finished resumes the one waiting on it at once; a stopped one does not.</summary>
        void End(bool finished)
        {
            if (m_done)
                return;
            m_done = true;
            s_running.Remove(this);
            Coroutine waiter = m_waiter;
            m_waiter = null;
            if (finished && waiter != null && !waiter.m_done && waiter.m_wait == this)
                waiter.Step();
        }
    }
}
