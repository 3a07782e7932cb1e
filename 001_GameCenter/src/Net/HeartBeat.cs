using System;
using System.Diagnostics;
using System.Net.Sockets;
using NetMessage;
using Common;

namespace Net
{
    /// <summary>
    /// Keeps the game server link alive. While running it sends a cs_heartbeat every SendInterval
    /// seconds with a rising unique_id; the server echoes it and GameCenterNet hands the id to
    /// on_receive. When no reply has come for Timeout seconds the link is closed through
    /// NetManager, which queues a NetDisconnect for the handlers.
    /// init runs on the socket's connect thread, the other calls on the main thread, so the state is
    /// guarded by a lock, and time comes from Stopwatch rather than Unity's Time.
    /// </summary>
    public class HeartBeat
    {
        // 发送心跳的间隔（秒）
        public static float SendInterval = 10.0f;
        // 超过这个时间（秒）收不到回复则认为断线
        public static float Timeout = 30.0f;

        private readonly object m_lock = new object();

        private Socket m_socket;
        private bool m_running;

        // 最近一次发送的心跳ID，0表示尚未发送
        private uint m_unique_id;
        private double m_last_send_time;
        private double m_last_receive_time;

        public HeartBeat()
        {
        }

        /// <summary>
        /// Starts on a freshly connected socket. The first heartbeat goes out on the next update, and
        /// the timeout counts from now.
        /// </summary>
        public void init(Socket socket)
        {
            lock (m_lock)
            {
                double now = current_time();
                m_socket = socket;
                m_unique_id = 0;
                m_last_send_time = now - SendInterval;
                m_last_receive_time = now;
                m_running = true;
            }
        }

        public void stop()
        {
            lock (m_lock)
            {
                m_running = false;
                m_socket = null;
            }
        }

        /// <summary>
        /// Called once a frame while the link is up: closes it when replies have stopped, otherwise
        /// sends the next heartbeat when its interval has passed.
        /// </summary>
        public void update()
        {
            lock (m_lock)
            {
                if (!m_running)
                {
                    return;
                }

                double now = current_time();
                if (now - m_last_receive_time >= Timeout)
                {
                    UnityEngine.Debug.Log("HeartBeat: no reply for " + Timeout + " seconds, close the link.");
                    stop();
                    // true: a NetDisconnect is queued, so the login and send modules see the link go.
                    Singleton<NetManager>.Instance.Close(true);
                    return;
                }

                if (now - m_last_send_time >= SendInterval)
                {
                    send();
                }
            }
        }

        public void send()
        {
            lock (m_lock)
            {
                if (!m_running || m_socket == null || !m_socket.Connected)
                {
                    return;
                }

                m_unique_id++;
                m_last_send_time = current_time();

                cs_heartbeat msg = new cs_heartbeat();
                msg.unique_id = m_unique_id;
                Singleton<NetManager>.Instance.Send(msg);
            }
        }

        /// <summary>
        /// An echo of any heartbeat sent on this link counts as a reply; an id never sent (0 or above
        /// the last one) is ignored.
        /// </summary>
        public void on_receive(uint unique_id)
        {
            lock (m_lock)
            {
                if (!m_running || unique_id == 0 || unique_id > m_unique_id)
                {
                    return;
                }
                m_last_receive_time = current_time();
            }
        }

        /// <summary>
        /// Restarts the timeout count, as a reply would.
        /// </summary>
        public void reset_timeout_timer()
        {
            lock (m_lock)
            {
                m_last_receive_time = current_time();
            }
        }

        private static double current_time()
        {
            return (double)Stopwatch.GetTimestamp() / Stopwatch.Frequency;
        }
    }
}
