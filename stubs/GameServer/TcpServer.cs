// Stand-in for the game's servers: the login and gate TCP server. Frames both ways are
// [u32 body length][u16 message id][u32 player id][protobuf body], little-endian, as Net/NetManager.cs
// reads and writes them; a message's id is the first value of its nested messageID enum.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using NetMessage;
using ProtoBuf;

namespace StandIn
{
    /// <summary>The message classes of the NetMessage assembly and their wire ids, and the framing.</summary>
    public static class Wire
    {
        static readonly Dictionary<Type, ushort> s_ids = new Dictionary<Type, ushort>();
        static readonly Dictionary<ushort, Type> s_types = new Dictionary<ushort, Type>();
        static readonly ProtobufMessageDefine s_model = new ProtobufMessageDefine();

        static Wire()
        {
            // found the way NetManager.RegisterProtoBufClasses finds them
            foreach (Type t in typeof(cs_login).Assembly.GetTypes())
            {
                if (!t.FullName.Contains("NetMessage.") || !t.IsDefined(typeof(ProtoContractAttribute), true))
                    continue;
                MemberInfo[] infos = t.GetMember("messageID");
                if (infos.Length == 0 || infos[0].MemberType != MemberTypes.NestedType || !((Type)infos[0]).IsEnum)
                    continue;
                Array values = Enum.GetValues((Type)infos[0]);
                if (values.Length == 0)
                    continue;
                ushort id = (ushort)(int)values.GetValue(0);
                s_ids[t] = id;
                s_types[id] = t;
            }
        }

        public static Type TypeOf(ushort id)
        {
            Type t;
            return s_types.TryGetValue(id, out t) ? t : null;
        }

        public static ushort IdOf(Type type)
        {
            return s_ids[type];
        }

        public static byte[] Frame(object msg, uint player_id)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                ms.SetLength(10);
                ms.Position = 10;
                s_model.Serialize(ms, msg);
                byte[] frame = ms.ToArray();
                BitConverter.TryWriteBytes(new Span<byte>(frame, 0, 4), (uint)(frame.Length - 10));
                BitConverter.TryWriteBytes(new Span<byte>(frame, 4, 2), IdOf(msg.GetType()));
                BitConverter.TryWriteBytes(new Span<byte>(frame, 6, 4), player_id);
                return frame;
            }
        }

        public static object Read(Type type, byte[] body)
        {
            return s_model.Deserialize(new MemoryStream(body), null, type);
        }
    }

    /// <summary>One client connection; after the gate login it belongs to an account.</summary>
    public class Session
    {
        static int s_next_id;

        readonly TcpClient m_client;
        readonly NetworkStream m_stream;
        readonly object m_write_lock = new object();

        public readonly int Id;
        public Account Account;

        public Session(TcpClient client)
        {
            m_client = client;
            m_stream = client.GetStream();
            Id = Interlocked.Increment(ref s_next_id);
        }

        /// <summary>The messages in one write, so the client reads them in the same frame.</summary>
        public void Send(params object[] msgs)
        {
            MemoryStream frames = new MemoryStream();
            foreach (object msg in msgs)
            {
                byte[] frame = Wire.Frame(msg, Account == null ? 0 : Account.CharacterId);
                Console.WriteLine("[tcp #" + Id + "] -> " + msg.GetType().Name + " (" + (frame.Length - 10) + " bytes)");
                frames.Write(frame, 0, frame.Length);
            }
            try
            {
                lock (m_write_lock)
                    m_stream.Write(frames.GetBuffer(), 0, (int)frames.Length);
            }
            catch (Exception e)
            {
                Console.WriteLine("[tcp #" + Id + "] send failed: " + e.Message);
            }
        }

        /// <summary>Reads one frame; false when the client has gone.</summary>
        public bool Receive(out ushort id, out byte[] body)
        {
            id = 0;
            body = null;
            byte[] header = new byte[10];
            if (!ReadAll(header))
                return false;
            uint length = BitConverter.ToUInt32(header, 0);
            id = BitConverter.ToUInt16(header, 4);
            if (length > 65536)
                throw new InvalidDataException("body of " + length + " bytes");
            body = new byte[length];
            return ReadAll(body);
        }

        bool ReadAll(byte[] buffer)
        {
            int done = 0;
            while (done < buffer.Length)
            {
                int n = m_stream.Read(buffer, done, buffer.Length - done);
                if (n <= 0)
                    return false;
                done += n;
            }
            return true;
        }

        public void Close()
        {
            m_client.Close();
        }
    }

    /// <summary>The login server and the gate server in one listener: sc_login names this same port.</summary>
    public class TcpServer
    {
        readonly Game m_game;
        readonly TcpListener m_listener;
        readonly List<Session> m_sessions = new List<Session>();
        Thread m_accept_thread;
        volatile bool m_running;

        public TcpServer(Game game, int port)
        {
            m_game = game;
            m_listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port { get { return ((IPEndPoint)m_listener.LocalEndpoint).Port; } }

        public void Start()
        {
            m_listener.Start();
            m_running = true;
            m_accept_thread = new Thread(AcceptLoop);
            m_accept_thread.IsBackground = true;
            m_accept_thread.Name = "GameServer tcp";
            m_accept_thread.Start();
        }

        public void Stop()
        {
            m_running = false;
            m_listener.Stop();
            lock (m_sessions)
            {
                foreach (Session s in m_sessions)
                    s.Close();
                m_sessions.Clear();
            }
            if (m_accept_thread != null)
                m_accept_thread.Join(2000);
        }

        /// <summary>The connections logged in as the account.</summary>
        public List<Session> SessionsOf(Account a)
        {
            lock (m_sessions)
                return m_sessions.FindAll(s => s.Account == a);
        }

        public List<Session> LoggedIn()
        {
            lock (m_sessions)
                return m_sessions.FindAll(s => s.Account != null);
        }

        void AcceptLoop()
        {
            while (m_running)
            {
                TcpClient client;
                try
                {
                    client = m_listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    break;
                }
                client.NoDelay = true;
                Session s = new Session(client);
                lock (m_sessions)
                    m_sessions.Add(s);
                Console.WriteLine("[tcp #" + s.Id + "] connected from " + client.Client.RemoteEndPoint);
                Thread t = new Thread(() => Serve(s));
                t.IsBackground = true;
                t.Name = "GameServer tcp #" + s.Id;
                t.Start();
            }
        }

        void Serve(Session s)
        {
            try
            {
                ushort id;
                byte[] body;
                while (m_running && s.Receive(out id, out body))
                {
                    Type type = Wire.TypeOf(id);
                    if (type == null)
                    {
                        Console.WriteLine("[tcp #" + s.Id + "] <- unknown message id " + id);
                        s.Send(new sc_game_error());
                        continue;
                    }
                    object msg = Wire.Read(type, body);
                    Console.WriteLine("[tcp #" + s.Id + "] <- " + type.Name + " (" + body.Length + " bytes)");
                    lock (m_game)
                        m_game.Handle(s, msg);
                }
            }
            catch (Exception e)
            {
                if (m_running)
                    Console.WriteLine("[tcp #" + s.Id + "] " + e.GetType().Name + ": " + e.Message);
            }
            lock (m_sessions)
                m_sessions.Remove(s);
            s.Close();
            Console.WriteLine("[tcp #" + s.Id + "] closed");
        }
    }
}
