// Stand-in for the game's servers: the web server and the login/gate TCP server, both on 127.0.0.1,
// started together; tests start it in-process on free ports (pass 0).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using NetMessage;

namespace StandIn
{
    public class GameServer
    {
        // The table bundle is built once per project root and process: the game's table manager is
        // one per process, and the build is slow. The lock also keeps two builds (tables or media)
        // from using the engine at once.
        static readonly Dictionary<string, byte[]> s_table_bundles = new Dictionary<string, byte[]>();

        readonly int m_web_port;
        readonly int m_tcp_port;
        Dictionary<string, byte[]> m_media = new Dictionary<string, byte[]>();
        Game m_game;
        TcpServer m_tcp;
        WebServer m_web;

        /// <summary>A port of 0 takes a free one; WebPort and TcpPort tell which after Start.</summary>
        public GameServer(int webPort, int tcpPort, string projectRoot)
        {
            m_web_port = webPort;
            m_tcp_port = tcpPort;
            ProjectRoot = Path.GetFullPath(projectRoot);
            ClientVersion = "1.0.0";
            ServerVersion = "1.0.0";
            DataVersion = 1;
        }

        public string ProjectRoot { get; private set; }
        public int WebPort { get; private set; }
        public int TcpPort { get; private set; }

        /// <summary>The web root the client's setting must point at, e.g. http://127.0.0.1:18080.</summary>
        public string WebRoot { get { return "http://127.0.0.1:" + WebPort; } }

        /// <summary>The client version the web data and web login require (GameCenterAI.ClientVersion).</summary>
        public string ClientVersion { get; set; }

        /// <summary>The version the web login hands out and cs_login must bring back.</summary>
        public string ServerVersion { get; set; }

        /// <summary>Under maintenance: the web data and the web login say so.</summary>
        public bool Maintain { get; set; }

        /// <summary>The table data version, after the '$' of the dataurl.</summary>
        public int DataVersion { get; }

        public string DataUrl { get { return WebRoot + "/tables/new_tables$" + DataVersion + ".assetbundle"; } }

        /// <summary>The store and the rules. Lock it while changing an account from outside.</summary>
        public Game Game { get { return m_game; } }

        public byte[] TableBundleBytes { get; private set; }

        public void Start()
        {
            m_game = new Game(this);
            BuildBundles();

            m_tcp = new TcpServer(m_game, m_tcp_port);
            m_tcp.Start();
            TcpPort = m_tcp.Port;

            WebPort = m_web_port != 0 ? m_web_port : FreePort();
            m_web = new WebServer(this, m_game, WebPort);
            m_web.Start();
            Console.WriteLine("[server] web " + WebRoot + ", login/gate tcp 127.0.0.1:" + TcpPort + ", project " + ProjectRoot);
        }

        public void Stop()
        {
            if (m_web != null)
                m_web.Stop();
            if (m_tcp != null)
                m_tcp.Stop();
            m_web = null;
            m_tcp = null;
            Console.WriteLine("[server] stopped");
        }

        /// <summary>An announcement (sc_announcement) to every logged-in player.</summary>
        public void Announce(string content)
        {
            sc_announcement msg = new sc_announcement();
            msg.content = content;
            foreach (Session s in m_tcp.LoggedIn())
                s.Send(msg);
        }

        /// <summary>A message pushed to a player's connections; nothing when the player is offline.</summary>
        public void Push(Account a, object msg)
        {
            List<Session> sessions = m_tcp.SessionsOf(a);
            if (sessions.Count == 0)
                Console.WriteLine("[server] " + msg.GetType().Name + " for character " + a.CharacterId + " not sent (offline)");
            foreach (Session s in sessions)
                s.Send(msg);
        }

        /// <summary>A question's picture ("name.vis") or sound ("name.snd") bundle, or null.</summary>
        public byte[] MediaBundle(string file)
        {
            byte[] bytes;
            return m_media.TryGetValue(file, out bytes) ? bytes : null;
        }

        /// <summary>The table bundle and the placeholder media of every question that names a file.</summary>
        void BuildBundles()
        {
            lock (s_table_bundles)
            {
                byte[] tables;
                if (!s_table_bundles.TryGetValue(ProjectRoot, out tables))
                {
                    tables = TableBundle.BuildTables(ProjectRoot);
                    s_table_bundles[ProjectRoot] = tables;
                    Console.WriteLine("[server] table bundle built: " + tables.Length + " bytes");
                }
                TableBundleBytes = tables;

                Dictionary<string, byte[]> media = new Dictionary<string, byte[]>();
                foreach (Question q in m_game.Questions)
                {
                    if (q.Picture.Length > 0 && !media.ContainsKey(q.Picture + ".vis"))
                        media[q.Picture + ".vis"] = TableBundle.BuildPicture(q.Picture);
                    if (q.Sound.Length > 0 && !media.ContainsKey(q.Sound + ".snd"))
                        media[q.Sound + ".snd"] = TableBundle.BuildSound(ProjectRoot, q.Sound);
                }
                m_media = media;
            }
        }

        static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }
}
