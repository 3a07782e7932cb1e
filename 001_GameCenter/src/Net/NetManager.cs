/*
 * Keeps one TCP connection to a game server, frames protobuf messages on it, and hands received
 * messages to handlers registered by numeric message id. Init first maps each NetMessage protobuf
 * class to a UInt16 id, and Connect opens a non-blocking socket asynchronously with a ten-second
 * timeout. Each Update call then announces a new connection, drains the socket through the
 * EvaluateBuffer state machine and dispatches the queue. Every frame in both directions is a
 * 10-byte header (UInt32 body length, UInt16 type id, UInt32 client or player id, in BitConverter
 * byte order) followed by the serialized body. Received messages and connect and disconnect
 * notices from other threads meet in m_RecvMessageQueue under a lock, and handlers run on the
 * thread that calls Update.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using NetMessage;
using UnityEngine;
using System.Net;
using System.Net.Sockets;
using System.IO;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Threading;
using Common;         // for CodeConverter

namespace Net
{
    


    public class NetManager : Singleton<NetManager>
    {
        /// <summary>
        /// Upper bound on a received body length; a header announcing more throws and the
        /// connection is closed. Also the initial capacity of m_ReceiveStream.
        /// </summary>
        const int MaxReceiveBufferSize = 65536;//65536 = 64k=0x2p16

        #region event
        /// <summary>
        /// Handlers are stored as this one-argument delegate type so several can be chained per
        /// event id with += and -=.
        /// </summary>
        protected delegate void MulticastDelegate(object arg);
        

        //设置方法
        public void Register(int eventId, NetEventHandler eventHandler)
        {
            // Wrapping eventHandler.Invoke makes eventHandler the new delegate's Target, which
            // UnRegister compares against later. Registering the same handler twice chains it
            // twice, and it then runs twice per message.
            MulticastDelegate eventTrigger = new MulticastDelegate(eventHandler.Invoke);
            if (m_EventMap.ContainsKey(eventId))
            {
                MulticastDelegate eventMap = null;
                eventMap = m_EventMap[eventId];
                // A key with a null value remains after UnRegister removed the last handler for
                // that id; the new handler then takes its place.
                if (eventMap != null)
                {
                    eventMap += eventTrigger;
                    m_EventMap[eventId] = eventMap;
                }
                else
                {
                    m_EventMap[eventId] = eventTrigger;
                }
            }else{
                m_EventMap.Add(eventId, eventTrigger);
            }
        }

        public void UnRegister(int eventId, NetEventHandler eventHandler)
        {
            if (m_EventMap.ContainsKey(eventId))
            {
                MulticastDelegate eventMap = m_EventMap[eventId];
                if (eventMap == null)
                {
                    return;
                }
                // Only the first delegate whose Target equals eventHandler is removed, so a
                // handler registered twice needs two calls. Removing the last one stores null
                // under the id instead of deleting the key.
                Delegate[] invocationList = eventMap.GetInvocationList();
                foreach (Delegate d in invocationList)
                {
                    if (d.Target.Equals(eventHandler))
                    {
                        eventMap -= (MulticastDelegate)d;
                        m_EventMap[eventId] = eventMap;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Calls each chained handler separately with arg; an id with no entry only logs an error.
        /// An exception from a handler skips the handlers after it and propagates out of
        /// ProcessNetEvents and Update.
        /// </summary>
        public virtual void TriggerEvent(int eventId, object arg)
        {

            MulticastDelegate eventMap = null;
            if (m_EventMap.ContainsKey(eventId))
                eventMap = m_EventMap[eventId];
            else
            {
                Debug.LogError("eventId not registered : " + eventId);
            }
            if (eventMap != null)
            {

                Delegate[] invocationList = eventMap.GetInvocationList();
                foreach (Delegate d in invocationList)
                {
                    MulticastDelegate eventMapTemp = d as MulticastDelegate;
                    // In debug mode the message is logged once per handler, not once per message.
                    if (isMessageDebug)
                    {
                        Debug.Log("Receive message : " + arg);
                        eventMapTemp(arg);
                    }
                    else
                    {
                        eventMapTemp(arg);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Maps an event id to its chain of handlers; for network messages the id is the UInt16
        /// type id from the registry.
        /// </summary>
        protected Dictionary<int, MulticastDelegate> m_EventMap;

        /// <summary>
        /// Tracks which header field or the body EvaluateBuffer reads next. It persists across
        /// Update calls, so a frame split over several socket reads resumes where it stopped.
        /// </summary>
        enum ReceiveState
        {
            eMessageLength,
            eMessageType,//类型
            ePlayerID,
            eMessageBody
        }

        /// <summary>
        /// eConnect once Update has queued the NetConnect notice for the current socket; Reset puts
        /// it back to eDisconnect so a later connection is announced again.
        /// </summary>
        enum SocketState
        {
            eConnect,
            eDisconnect
        }

        /// <summary>
        /// Header fields of the frame being received, kept between calls because the body may
        /// arrive later than the header.
        /// </summary>
        UInt16 m_MessageType;

        UInt32 m_PlayerId;

        UInt32 m_MessageSize;

        /// <summary>
        /// Collects the body bytes of the current frame until m_MessageSize is reached; it is
        /// emptied after each message and on every Close.
        /// </summary>
        MemoryStream m_ReceiveStream;

        /// <summary>
        /// Scratch space for header fields; ReadUInt16 and ReadUInt32 use only its first 2 or 4
        /// bytes.
        /// </summary>
        byte[] m_tempBuffer;

        Queue<object> m_RecvMessageQueue;
        
        ReceiveState m_ReceiveState;

        Socket m_socket;
        
        SocketState m_SocketState;

        bool m_bInit;

        IPEndPoint m_EndPoint;

        /// <summary>
        /// Both maps are filled by RegisterProtoBufClasses: type to id for sending and dispatch, id
        /// to type for deserializing received bodies.
        /// </summary>
        Dictionary<Type, UInt16> m_messageTypeToUInt16Dict;

        Dictionary<UInt16, Type> m_messageTypeUInt16ToTypeDict;

        // 发送和接收Protobuffer的工具类
        private ProtobufMessageDefine m_ProtobufMsg = new ProtobufMessageDefine();

        /// <summary>
        /// Runs heartbeat sending and timeouts for the current socket; it is stopped on connect and
        /// close, and started once a connect completes.
        /// </summary>
        private HeartBeat m_heartbeat = new HeartBeat();

        // 是否调试Message信息
        private bool isMessageDebug = true;

        // 是否正在连接
        private bool m_is_connecting;

        // 连接倒计时器
        private System.Timers.Timer timer_connection;


        
        /// <summary>
        /// Builds empty maps and queues and calls Reset. No socket exists and Init has not run, so
        /// isConnect stays false until both Init and Connect.
        /// </summary>
        public NetManager()
        {
            m_ClientID = 0;
            m_EventMap = new Dictionary<int, MulticastDelegate>();
            m_RecvMessageQueue = new Queue<object>();
            m_ReceiveStream = new MemoryStream(MaxReceiveBufferSize);
            m_tempBuffer = new byte[2 * 8];
            m_messageTypeToUInt16Dict = new Dictionary<Type, UInt16>();
            m_messageTypeUInt16ToTypeDict = new Dictionary<UInt16, Type>();
            Reset();
            m_bInit = false;
            m_pause = false;
        }

        /// <summary>
        /// Returns per-connection state to idle: drops the socket reference without closing it,
        /// rewinds the receive state machine and clears the byte counters. Close reaches it only
        /// after DisConnect succeeded.
        /// </summary>
        private void Reset()
        {
            m_socket = null;
            m_EndPoint = null;
            m_MessageSize = 0;
            m_MessageType = 0;
            m_ReceiveState = ReceiveState.eMessageLength;
            m_SocketState = SocketState.eDisconnect;
            m_SendBytes = m_ReceiveBytes = 0;
            m_is_connecting = false;
        }

        #region private

        /// <summary>
        /// Can be called any number of times; the type registry is built only once. It must run
        /// before isConnect can return true, so before it Update neither receives nor updates the
        /// heartbeat.
        /// </summary>
        public bool Init()
        {
            if (m_bInit)
            {
                return true;
            }
            RegisterProtoBufClasses();
            m_bInit = true;
            return true;
        }

        public void reset_heartbeat_timeout()
        {
            m_heartbeat.reset_timeout_timer();
        }

        public void send_heartbeat()
        {
            m_heartbeat.send();
        }

        public void on_receive_heartbeat(uint unique_id)
        {
            m_heartbeat.on_receive(unique_id);
        }

        /// <summary>
        /// With Blocking off, Receive and Send return or throw at once, so the receive path checks
        /// Available before each read. Nagle is disabled so small frames go out at once, linger is
        /// off so Close returns without waiting, and both kernel buffers are 128 KB.
        /// </summary>
        void ConfigureSocket(Socket tcpSocket)
        {
            tcpSocket.Blocking = false;//设置非阻塞 【使用比如EnumEvent机制，那么Receive就可以不必监听】
            tcpSocket.LingerState = new LingerOption(false, 0);
            tcpSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, false);
            tcpSocket.NoDelay = true;
            tcpSocket.ReceiveBufferSize = 128 * 1024;
            tcpSocket.SendBufferSize = 128 * 1024;               
            tcpSocket.Ttl = 42;
        }

        /// <summary>
        /// Flips logging of every sent and dispatched message; it starts switched on.
        /// </summary>
        public void SetMessageDebug()
        {
            isMessageDebug = !isMessageDebug;
        }


        #endregion

        #region connect
               
        /// <summary>
        /// Returns true once the connect has started, not once it completed. Success shows later as
        /// a NetConnect event from Update; failure or the ten-second timeout shows as a
        /// NetDisconnect. Close(false) first drops any previous socket and partial frame without
        /// announcing a disconnect.
        /// </summary>
        public bool Connect(string ipAddr, int port)
        {
            try 
            {
                Close(false);

                m_is_connecting = true;
                
                // 连接的时候先暂时关闭心跳，因为Connect方法是同步的，有可能需要等待很长时间。
                m_heartbeat.stop();

                Debug.Log("Connect begin----");
                // Create the TCP socket
                m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                Debug.Log("Configure Socket----");
                ConfigureSocket(m_socket);
            }
            catch (System.Exception)
            {
                Debug.Log("Create Socket Failed!----");
                return false;
            }
            
            try
            { 
                SocketAsyncEventArgs m_SocketAsyncEvent = new SocketAsyncEventArgs();
                m_EndPoint = new IPEndPoint(IPAddress.Parse(ipAddr), port);

                // A timer left from an earlier Connect is disposed so only the newest attempt can
                // time out.
                if (timer_connection != null)
                {
                    timer_connection.Dispose();
                }
                timer_connection = new System.Timers.Timer();
                // 10000 ms, firing once: timer_connection_Tick runs only if connectCallback has
                // not disposed the timer first.
                timer_connection.Interval = 10000;
                timer_connection.AutoReset = false;
                timer_connection.Elapsed += new System.Timers.ElapsedEventHandler(timer_connection_Tick);
                // 开始计时

                timer_connection.Start();

                //Connect to the remote endpoint.  
                Debug.Log("Beginning Asynchronous call");
                // The callback may run on another thread; the socket is passed as state so the
                // callback can tell whether a newer Connect has replaced it.
                IAsyncResult asyncConnect = m_socket.BeginConnect(m_EndPoint, new AsyncCallback(connectCallback), m_socket);
                Debug.Log("Connection in progress----");
            }
            catch (SocketException e)
            {
                // WouldBlock is not treated as a failure: Connect then returns true with the timer
                // still running, and the timer decides the outcome.
                if (e.SocketErrorCode != SocketError.WouldBlock)
                {
                    Debug.Log("Connect Failed!----");
                    Close(true);
                    m_is_connecting = false;
                    if (timer_connection != null)
                    {
                        timer_connection.Dispose();
                        timer_connection = null;
                    }
                    return false;
                }
            }
            catch (System.Exception)
            {
                Debug.Log("Connect Failed!----");
                Close(true);
                m_is_connecting = false;
                if (timer_connection != null)
                {
                    timer_connection.Dispose();
                    timer_connection = null;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Completes the asynchronous connect. On success the heartbeat starts on the socket; on
        /// failure or an exception Close(true) queues a NetDisconnect. In every case that reaches
        /// past the socket check, m_is_connecting is cleared and the timer disposed.
        /// </summary>
        private void connectCallback(IAsyncResult asyncConnect)
        {
            Socket socket = (System.Net.Sockets.Socket)asyncConnect.AsyncState;
            // A connect that a later Connect replaced ends here: the socket, the queue and the
            // timer belong to the new connect.
            if (socket != m_socket)
            {
                return;
            }
            try
            {
                Debug.Log("Beginning connectCallback");

                // Complete the connection.
                socket.EndConnect(asyncConnect);
                Debug.Log("Operation Completed");


                // EndConnect throws on a failed connect, which the catch handles; the Connected
                // check is a second guard.
                if (!m_socket.Connected)
                {
                    Debug.Log("Connection failed!");
                    Close(true);
                }
                else
                {
                    Debug.Log("Connection established!");
                    m_heartbeat.init(m_socket);
                }
            }
            catch (Exception ex)
            {
                Debug.Log("connectCallback exception: " + ex.ToString());
                Close(true);
            }
            m_is_connecting = false;
            if (timer_connection != null)
            {
                timer_connection.Dispose();
                timer_connection = null;
            }
        }

        /// <summary>
        /// Runs on a timer thread after 10 s. It clears the connecting flag and, if the socket is
        /// missing or still not connected, closes it and queues a NetDisconnect; a socket that did
        /// connect is left alone.
        /// </summary>
        private void timer_connection_Tick(System.Object sender, System.Timers.ElapsedEventArgs e)
        {
            m_is_connecting = false;
            if (timer_connection != null)
            {
                timer_connection.Dispose();
                timer_connection = null;
            }

            if (m_socket == null || (m_socket != null && !m_socket.Connected))
            {
                Debug.Log("Connection Timeout");
                Close(true);
            }
        }
        
        /// <summary>
        /// Returns false without doing anything when Init has not run or there is no socket, and
        /// also when Disconnect or Close throws; _Close calls Reset only when this returns true.
        /// </summary>
        private bool DisConnect()
        {
            if (!m_bInit || m_socket == null)
            {
                return false;
            }
            try
            {
                if (m_socket.Connected)
                {
                    m_socket.Disconnect(false);
                }
                m_socket.Close();
            }
            catch (System.Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Always clears the partial frame and returns true, whether or not the socket closed. With
        /// is_throw_error, the NetDisconnect event carries code 0 and a null errorMessage.
        /// </summary>
        public bool Close(bool is_throw_error)
        {
            Debug.Log("Manually close the socket.");
            
            m_ReceiveStream.Seek(0, SeekOrigin.Begin);
            m_ReceiveStream.SetLength(0);
            m_ReceiveState = ReceiveState.eMessageLength;
            _Close();
            if (is_throw_error)
            {
                PushDisconnectEvent(0,null);
            }
            return true;
        }


        /// <summary>
        /// Stops the heartbeat, then closes the socket. The connection state is reset only if
        /// DisConnect succeeded; otherwise m_socket keeps its old reference.
        /// </summary>
        private bool _Close()
        {
            m_heartbeat.stop();
            if (DisConnect())
            {
                Reset();
                return true;
            }
            return false;
        }

        #endregion

        #region message

        // 将NetMessage这个程序集里所有与协议相关的Proto类解析，获取所有消息的类型UIn16和Type的对应关系。
        public void RegisterProtoBufClasses()
        {
            Assembly defineAssembly = System.Reflection.Assembly.Load("NetMessage");
            Type[] types = defineAssembly.GetTypes();
            // Skips types whose full name lacks "NetMessage.", types without [ProtoContract], and
            // types with no nested enum named messageID.
            foreach (Type t in types)
            {
                if (t == null)
                {
                    continue;
                }
                string name = t.FullName;

                if (!name.Contains("NetMessage."))
                    continue;

                // 被标记为ProtoContract
                if (!t.IsDefined(typeof(ProtoContractAttribute), true))
                    continue;

                MemberInfo[] infos = t.GetMember("messageID");
                if (infos.Length == 0)
                    continue;

                MemberInfo info = infos[0];
                if (info.MemberType != MemberTypes.NestedType)
                    continue;

                Type messageTypeType = (Type)info;

                if (!messageTypeType.IsEnum)
                    continue;

                //find enum value
                Array enum_values = Enum.GetValues(messageTypeType);
                if (enum_values.Length == 0)
                    continue;

                // The id is the first value Enum.GetValues returns, so a messageID enum is
                // expected to hold one member, and the (int) unboxing needs an int-based enum.
                // Example: messageID { ID = 1001 } maps the class to 1001 and back. The UInt16
                // cast keeps the low 16 bits, so 70000 would become 4464.
                int v = (int)enum_values.GetValue(0);
                m_messageTypeToUInt16Dict[t] = (UInt16)v;
                // A later class with the same id overwrites the id-to-type entry, while both
                // classes keep their own type-to-id entry.
                m_messageTypeUInt16ToTypeDict[(UInt16)v] = t;

            }
        }
        #endregion

        #region Send

        /// <summary>
        /// Always returns true; a failed send shows only as a NetDisconnect event from Close(true).
        /// </summary>
        public bool Send(object messge)
        {
            if (isMessageDebug)
            {
                Debug.Log("Send message : " + messge);
            }
            DelaySend(messge);

            return true;
        }

        // 同步发给服务器。
        private void DelaySend(object messge)
        {
            try
            {
                if (!isConnect())
                {
                    Utility.printf("DelaySend-13", new object[0]);
                    Close(true);
                    return;
                }

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    // The first 10 bytes are reserved for the header, so the body is serialized
                    // right after them and the header is written once the body length is known.
                    // Example: a 25-byte body gives a stream Length of 35 and a size field of 25,
                    // followed by the type id and m_ClientID.
                    memoryStream.Position = 10;
                    memoryStream.SetLength(10);

                    //序列化置后面
                    m_ProtobufMsg.Serialize(memoryStream, messge);

                    memoryStream.Position = 0;
                    UInt32 message_size = (UInt32)(memoryStream.Length - 10);
                    memoryStream.Write(BitConverter.GetBytes(message_size), 0, 4);

                    // Throws KeyNotFoundException for a class RegisterProtoBufClasses did not
                    // record; the catch below then closes the connection.
                    UInt16 message_type = m_messageTypeToUInt16Dict[messge.GetType()];
                    memoryStream.Write(BitConverter.GetBytes(message_type), 0, 2);
                    memoryStream.Write(BitConverter.GetBytes(m_ClientID), 0, 4);

                    // GetBuffer returns the backing array, which may be longer than the data, so
                    // only Length bytes are passed to Send.
                    byte[] tempData = memoryStream.GetBuffer();

                    int writeLength = m_socket.Send(tempData, (int)memoryStream.Length, SocketFlags.None);

                    // On the non-blocking socket a full send buffer can make Send take fewer
                    // bytes; a short write is not retried but closes the connection.
                    if (writeLength != memoryStream.Length)
                    {
                        Debug.Log("Network Send failed-2!");
                        Close(true);
                    }
                }
                
            }
            catch (System.Exception e)
            {
                Debug.Log("Network Send failed: " + e.Message);
                Close(true);
            }
        }
        #endregion


        #region Receive

        /// <summary>
        /// Returns false and consumes nothing while fewer than 2 bytes are buffered, so a header
        /// field is only ever read whole. A short or failed Receive throws; EvaluateBuffer does not
        /// catch this for header fields, so Receive closes the connection.
        /// </summary>
        private bool ReadUInt16(ref UInt16 data)
        {
            if (m_socket.Available < 2)
            {
                return false;
            }

            try
            {
                int receiveBufferSize = m_socket.Receive(m_tempBuffer, 2, SocketFlags.None);
                if (receiveBufferSize != 2)
                {
                    throw new Exception("Network: Receive Buffer size error!");
                }
            }
            catch (System.Exception e)
            {
                Debug.Log("Network: ReadUInt16 failed: " + e.Message);
                throw new Exception("Network: Receive Buffer size error!");
            }

            // BitConverter uses the machine's byte order, the same order DelaySend writes the
            // header in.
            data = BitConverter.ToUInt16(m_tempBuffer, 0);

            return true;
        }

        /// <summary>
        /// Same contract as ReadUInt16, for 4 bytes.
        /// </summary>
        private bool ReadUInt32(ref UInt32 data)
        {
            if (m_socket.Available < 4)
            {
                return false;
            }
            try
            {
                int receiveBufferSize = m_socket.Receive(m_tempBuffer, 4, SocketFlags.None);
                if (receiveBufferSize != 4)
                {
                    throw new Exception("Network: Receive Buffer size error!");
                }
            }
            catch (System.Exception e)
            {
                Debug.Log("Network: ReadUInt32 failed: " + e.Message);
                throw new Exception("Network: Receive Buffer size error!");
            }

            data = BitConverter.ToUInt32(m_tempBuffer, 0);

            return true;
        }

        //取一个数据包
        private bool EvaluateBuffer()
        {
            // Each pass of the outer loop advances the state machine one step, because the break
            // after the switch always ends the inner loop. Here bError means only that too few
            // bytes have arrived yet. The loop stops on that, when the socket has nothing left, or
            // by returning false after a body error. A true result does not mean a message
            // finished, since a frame can span several calls.
            bool bError = false;
            bool bContinue = false;
            // bContinue lets a zero-length body be handled even when Available is 0.
            while (!bError && (m_socket.Available > 0 || bContinue))
            {
                bContinue = false;
                //循环取包数据
                while (true)
                {
                    switch (m_ReceiveState)
                    {
                        case ReceiveState.eMessageLength:
                            {
                                if (ReadUInt32(ref m_MessageSize))
                                {
                                    // This throw is outside any try, so it leaves EvaluateBuffer
                                    // and Receive's catch closes the connection.
                                    if (m_MessageSize > MaxReceiveBufferSize)
                                    {
                                        throw new Exception("Network: Receive Buffer overflow!");
                                    }
                                    m_ReceiveState = ReceiveState.eMessageType;
                                }
                                else
                                {
                                    bError = true;
                                }
                            }
                            break;
                        case ReceiveState.eMessageType:
                            {
                                if (ReadUInt16(ref m_MessageType))
                                {
                                    m_ReceiveState = ReceiveState.ePlayerID;
                                }
                                else
                                {
                                    bError = true;
                                }
                            }
                            break;
                        case ReceiveState.ePlayerID:
                            {
                                if (ReadUInt32(ref m_PlayerId))
                                {
                                    m_ReceiveState = ReceiveState.eMessageBody;

                                    //长度为0
                                    if (m_MessageSize == 0)
                                    {
                                        // Example: a header with length 0 moves to eMessageBody
                                        // and sets bContinue. The next pass computes a dataSize of
                                        // 0, reads nothing, finds a stream length of 0 >= 0 and
                                        // deserializes an empty message of that type. The break
                                        // leaves only the switch.
                                        bContinue = true;
                                        break;
                                    }
                                }
                                else
                                {
                                    bError = true;
                                }
                            }
                            break;
                        case ReceiveState.eMessageBody:
                            // The number of bytes still missing from the body; m_ReceiveStream
                            // holds only body bytes, never the header.
                            int dataSize = (int)m_MessageSize - (int)m_ReceiveStream.Length;
                            try
                            {
                                if (dataSize >= 0)
                                {

                                    // Reads at most what is missing, so bytes of the next frame
                                    // stay in the socket. Example: size 100 with 40 bytes stored
                                    // and 200 available reads 60.
                                    int receivLength = m_socket.Available > dataSize ? dataSize : m_socket.Available;

                                    if (receivLength > 0)
                                    {
                                        byte[] buffer = new byte[receivLength];
                                        int num = m_socket.Receive(buffer, receivLength, SocketFlags.None);
                                        if (num != receivLength)
                                        {
                                            throw new Exception("Network: Receive Buffer size error!");
                                        }
                                        Debug.Log("receivLength-1 = " + receivLength + ", stream length = " + m_ReceiveStream.Length + ", stream pos = " + m_ReceiveStream.Position);
                                        m_ReceiveStream.Write(buffer, 0, receivLength);
                                        Debug.Log("receivLength-2 = " + receivLength + ", stream length = " + m_ReceiveStream.Length + ", stream pos = " + m_ReceiveStream.Position);
                                    }

                                    
                                    if (m_ReceiveStream.Length >= m_MessageSize)
                                    {
                                        if (m_ReceiveStream.Length != m_MessageSize)
                                        {
                                            Debug.Log("stream size not equal !");
                                        }
                                        m_ReceiveStream.Seek(0, SeekOrigin.Begin);
                                        Debug.Log("net Messagetype = " + m_MessageType + ", stream length = " + m_ReceiveStream.Length + ", message size = " + m_MessageSize);

                                        if(!m_messageTypeUInt16ToTypeDict.ContainsKey(m_MessageType))
                                        {
                                            Debug.Log("dict has no message type: " + m_MessageType);
                                        }
                                        // An id missing from the map is logged, and then the
                                        // indexer throws KeyNotFoundException; the general catch
                                        // turns that into a false return and a closed connection.
                                        Type messageClassType = m_messageTypeUInt16ToTypeDict[m_MessageType];

                                        Debug.Log("before recieve");
                                        object protobufMessage = m_ProtobufMsg.Deserialize(m_ReceiveStream, null, messageClassType);
                                        Debug.Log("after recieve");

                                        // Only the message is queued; dispatch waits for
                                        // ProcessNetEvents on the thread that calls Update.
                                        lock (m_RecvMessageQueue) { m_RecvMessageQueue.Enqueue(protobufMessage); }
                                        m_ReceiveBytes += m_MessageSize + 10 + 20;

                                        // Emptying the stream and returning to eMessageLength
                                        // prepares for the next frame.
                                        m_ReceiveStream.Seek(0, SeekOrigin.Begin);
                                        m_ReceiveStream.SetLength(0);
                                        m_ReceiveState = ReceiveState.eMessageLength;
                                    }
                                }
                                else
                                {
                                    bError = true;
                                }
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                // WouldBlock means no data was ready after all, so the state and
                                // partial body are kept for the next call. Any other socket error
                                // or exception drops the partial frame and returns false, and
                                // Receive then closes the connection.
                                if (e.SocketErrorCode != SocketError.WouldBlock)
                                {
                                    Debug.Log("Network: EvaluateBuffer failed: " + e.Message);
                                    m_ReceiveStream.Seek(0, SeekOrigin.Begin);
                                    m_ReceiveStream.SetLength(0);
                                    m_ReceiveState = ReceiveState.eMessageLength;

                                    return false;
                                }
                            }
                            catch (System.Exception ex)
                            {
                                Debug.Log("net exception: " + ex.ToString());
                                m_ReceiveStream.Seek(0, SeekOrigin.Begin);
                                m_ReceiveStream.SetLength(0);
                                m_ReceiveState = ReceiveState.eMessageLength;

                                return false;
                            }
                            break;
                    }
                    break;
                }
            }
            return true;
        }


        /// <summary>
        /// Turns any exception or false result from EvaluateBuffer into Close(true), so the caller
        /// sees a NetDisconnect instead of an exception.
        /// </summary>
        private void Receive()
        {
            try
            {
                bool result = EvaluateBuffer();
                if (!result)
                {
                    throw new Exception("Network: EvaluateBuffer() failed!");
                }
            }
            catch (System.Exception)
            {
                Close(true);
            }
        }

        /// <summary>
        /// Dispatches every queued message, whether received or pushed, using its class's type id
        /// as the event id; a class missing from m_messageTypeToUInt16Dict throws here.
        /// </summary>
        private void ProcessNetEvents()
        {
            while (m_RecvMessageQueue.Count != 0)
            {
                object msg;
                // The connect callback and the timeout queue their events from other threads.
                lock (m_RecvMessageQueue) { msg = m_RecvMessageQueue.Dequeue(); }

                UInt16 msg_type = m_messageTypeToUInt16Dict[msg.GetType()];

                TriggerEvent(msg_type, msg);
            }
        }

        #endregion


        /// <summary>
        /// Written into bytes 6 to 9 of every outgoing header.
        /// </summary>
        public uint ClientID
        {
            get
            {
                return m_ClientID;
            }
            set
            {
                m_ClientID = value;
            }
        }

        public ulong ReceiveBytes
        {
            get { return m_ReceiveBytes; }
            set { m_ReceiveBytes = value; }
        }

        public ulong SendBytes
        {
            get { return m_SendBytes; }
            set { m_SendBytes = value; }
        }

        private uint m_ClientID;

        private ulong m_ReceiveBytes, m_SendBytes;


        /// <summary>
        /// Set by Pause and cleared by Continue. While it is set, Update neither reads the socket
        /// nor dispatches, but the heartbeat keeps running.
        /// </summary>
        private bool m_pause;

        /// <summary>
        /// 增加一个队列
        /// </summary>
        /// <param name="msg"></param>
        public void PushEvent(object msg)
        {
            // Lets other code inject a message for dispatch on the next unpaused Update. Its class
            // must be in the type registry for ProcessNetEvents to find an event id.
            lock (m_RecvMessageQueue) { m_RecvMessageQueue.Enqueue(msg); }
        }

        /// <summary>
        /// Called from Update once per connection; carries the endpoint's address as UTF-8 bytes
        /// and its port.
        /// </summary>
        private void PushConnectEvent()
        {
            NetConnect evt = new NetConnect();
            evt.ServerIPAddress = CodeConverter.UTF8StringToBytes(m_EndPoint.Address.ToString());
            evt.ServerPort = m_EndPoint.Port;
            lock (m_RecvMessageQueue) { m_RecvMessageQueue.Enqueue(evt); }

        }

        private void PushDisconnectEvent(int errorCode, string errorMessage)
        {
            NetDisconnect evt = new NetDisconnect();
            evt.errorCode = errorCode;
            evt.errorMessage = CodeConverter.UTF8StringToBytes(errorMessage);
            lock (m_RecvMessageQueue) { m_RecvMessageQueue.Enqueue(evt); }
        }

        /// <summary>
        /// Requires Init to have run as well as a connected socket. Socket.Connected reflects the
        /// last I/O operation, so a peer's close may only show after a failed send or receive.
        /// </summary>
        public bool isConnect()
        {
            if (m_bInit && m_socket != null && m_socket.Connected)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Starts the heartbeat on the current socket, the same call connectCallback makes after
        /// connecting.
        /// </summary>
        public void StartHeartBeat()
        {
            m_heartbeat.init(m_socket);
        }

        public void StopHeartBeat()
        {
            m_heartbeat.stop();
        }

        /// <summary>
        /// 接受一个完成的消息包
        /// </summary>
        public void Update()
        {
            // Order per call: announce a new connection once, drain the socket, then dispatch
            // everything queued, including messages received in this call and events queued by
            // other threads.
            if (!m_pause)
            {
                if (isConnect())
                {
                    if (m_SocketState == SocketState.eDisconnect)
                    {
                        PushConnectEvent();
                        m_SocketState = SocketState.eConnect;
                    }
                    Receive();
                }
                ProcessNetEvents();
            }
            // The heartbeat is updated even while paused.
            if(isConnect())
            {
                m_heartbeat.update();
            }
        }

        public void Pause()
        {
            m_pause = true;
        }

        public void Continue()
        {
            m_pause = false;
        }
    }

}
