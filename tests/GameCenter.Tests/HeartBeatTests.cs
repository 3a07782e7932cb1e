using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Common;
using Net;
using NetMessage;
using Xunit;

[Collection("GameSingletons")]
public class HeartBeatTests
{
    // Reads whole frames ([u32 length][u16 id][u32 player][body]) that have arrived at the server
    // end and, while echo is on, sends each one straight back, as the game server answers a
    // heartbeat with the same unique_id.
    static void ServeFrames(Socket server, bool echo)
    {
        while (server.Available >= 10)
        {
            byte[] header = new byte[10];
            server.Receive(header, 10, SocketFlags.None);
            int length = (int)BitConverter.ToUInt32(header, 0);
            byte[] body = new byte[length];
            int read = 0;
            while (read < length)
                read += server.Receive(body, read, length - read, SocketFlags.None);
            if (echo)
            {
                server.Send(header);
                server.Send(body);
            }
        }
    }

    [Fact]
    public void LinkClosedWhenRepliesStop()
    {
        float send_interval = HeartBeat.SendInterval;
        float timeout = HeartBeat.Timeout;
        HeartBeat.SendInterval = 0.05f;
        HeartBeat.Timeout = 0.5f;

        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        NetManager net = Singleton<NetManager>.Instance;
        net.Init();

        int echoed = 0;
        bool disconnected = false;
        // What GameCenterNet does with an echo: hand its id to the heartbeat.
        NetEventHandler on_echo = delegate(object obj)
        {
            echoed++;
            net.on_receive_heartbeat(((cs_heartbeat)obj).unique_id);
        };
        NetEventHandler on_disconnect = delegate(object obj) { disconnected = true; };
        net.Register((int)cs_heartbeat.messageID.value, on_echo);
        net.Register((int)NetDisconnect.messageID.value, on_disconnect);

        try
        {
            Assert.True(net.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port));
            Socket server = listener.AcceptSocket();

            // Replies come for longer than the timeout: the link stays up.
            Stopwatch clock = Stopwatch.StartNew();
            while (clock.Elapsed.TotalSeconds < 1.5)
            {
                net.Update();
                ServeFrames(server, true);
                System.Threading.Thread.Sleep(10);
            }
            Assert.True(echoed >= 3);
            Assert.True(net.isConnect());
            Assert.False(disconnected);

            // Replies stop: within the timeout and a little more the link is closed.
            clock.Restart();
            while (!disconnected && clock.Elapsed.TotalSeconds < 3.0)
            {
                net.Update();
                ServeFrames(server, false);
                System.Threading.Thread.Sleep(10);
            }
            Assert.True(disconnected);
            Assert.False(net.isConnect());
            server.Close();
        }
        finally
        {
            net.UnRegister((int)cs_heartbeat.messageID.value, on_echo);
            net.UnRegister((int)NetDisconnect.messageID.value, on_disconnect);
            net.Close(false);
            listener.Stop();
            HeartBeat.SendInterval = send_interval;
            HeartBeat.Timeout = timeout;
        }
    }
}
