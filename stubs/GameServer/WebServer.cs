// Stand-in for the game's servers: the web server (HTTP on 127.0.0.1). It serves the addresses the
// client builds from its web root (LoginUrl, TrinityUrl): the web data JSON, the web login, register,
// change password, the table bundle and the question media bundles.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace StandIn
{
    public class WebServer
    {
        readonly GameServer m_server;
        readonly Game m_game;
        readonly HttpListener m_listener = new HttpListener();
        Thread m_thread;
        volatile bool m_running;

        public WebServer(GameServer server, Game game, int port)
        {
            m_server = server;
            m_game = game;
            m_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            m_listener.Start();
            m_running = true;
            m_thread = new Thread(Loop);
            m_thread.IsBackground = true;
            m_thread.Name = "GameServer web";
            m_thread.Start();
        }

        public void Stop()
        {
            m_running = false;
            m_listener.Close();
            if (m_thread != null)
                m_thread.Join(2000);
        }

        void Loop()
        {
            while (m_running)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = m_listener.GetContext();
                }
                catch (Exception)
                {
                    break;
                }
                ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }

        void Serve(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath;
            int status = 200;
            byte[] body;
            string type = "application/json; charset=utf-8";
            try
            {
                Dictionary<string, string> form = ReadForm(ctx.Request);
                if (path == "/web_data")
                {
                    body = Json(WebData());
                }
                else if (path == "/login")
                {
                    lock (m_game)
                        body = Json(Login(form));
                }
                else if (path == "/register")
                {
                    lock (m_game)
                        body = Json(Register(form));
                }
                else if (path == "/change_password")
                {
                    lock (m_game)
                        body = Json(ChangePassword(form));
                }
                else
                {
                    type = "application/octet-stream";
                    body = Bundle(path);
                    if (body == null)
                    {
                        status = 404;
                        type = "text/plain; charset=utf-8";
                        body = Encoding.UTF8.GetBytes("not found: " + path);
                    }
                }
            }
            catch (Exception e)
            {
                status = 500;
                type = "text/plain; charset=utf-8";
                body = Encoding.UTF8.GetBytes(e.ToString());
            }
            Console.WriteLine("[web] " + ctx.Request.HttpMethod + " " + Uri.UnescapeDataString(ctx.Request.Url.PathAndQuery)
                + " -> " + status + " (" + body.Length + " bytes)" + (type.StartsWith("application/json") ? " " + Encoding.UTF8.GetString(body) : string.Empty));
            try
            {
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = type;
                ctx.Response.ContentLength64 = body.Length;
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            }
            catch (Exception e)
            {
                Console.WriteLine("[web] reply failed: " + e.Message);
            }
        }

        /// <summary>The url-encoded form of a POST (as WWWForm sends it) and the query string.</summary>
        static Dictionary<string, string> ReadForm(HttpListenerRequest request)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            string text = request.Url.Query.TrimStart('?');
            if (request.HasEntityBody)
            {
                using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    text = text + "&" + reader.ReadToEnd();
            }
            foreach (string pair in text.Split('&'))
            {
                if (pair.Length == 0)
                    continue;
                int eq = pair.IndexOf('=');
                string key = WebUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq));
                string value = eq < 0 ? string.Empty : WebUtility.UrlDecode(pair.Substring(eq + 1));
                form[key] = value;
            }
            return form;
        }

        static string Field(Dictionary<string, string> form, string key)
        {
            string v;
            return form.TryGetValue(key, out v) ? v : string.Empty;
        }

        static byte[] Json(object value)
        {
            return JsonSerializer.SerializeToUtf8Bytes(value);
        }

        //////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// What DownloadMgr.parse_request_data_info reads: the client version it must match,
        /// maintenance, the server list (this machine's TCP server) and the table bundle with its
        /// version after the '$'.
        /// </summary>
        Dictionary<string, object> WebData()
        {
            Dictionary<string, object> server = new Dictionary<string, object>();
            server["server_id"] = 1;
            server["ip"] = "127.0.0.1";
            server["name"] = "127.0.0.1:" + m_server.TcpPort;
            server["port"] = m_server.TcpPort;
            server["star"] = true;

            Dictionary<string, object> data = new Dictionary<string, object>();
            data["client_version"] = m_server.ClientVersion;
            data["maintain"] = m_server.Maintain;
            data["default_account_name"] = string.Empty;
            data["servers"] = new object[] { server };
            data["datasize"] = (m_server.TableBundleBytes.Length / 1024.0).ToString("0.0", System.Globalization.CultureInfo.InvariantCulture) + "KB";
            data["dataurl"] = m_server.DataUrl;
            return data;
        }

        /// <summary>
        /// What UserLogin.GetResult reads: error 0, and the versions it checks against its own
        /// (client version, the data version the table download stored) with maintenance. The
        /// account is the registered one of the username and password when they are posted (2: no
        /// such user, 3: wrong password), else the device's, made on its first login (2: no device
        /// id). A disabled account is refused (1).
        /// </summary>
        Dictionary<string, object> Login(Dictionary<string, string> form)
        {
            Dictionary<string, object> reply = new Dictionary<string, object>();
            string imei = Field(form, "imei");
            if (imei.Length == 0)
            {
                reply["error"] = 2;
                return reply;
            }
            string username = Field(form, "username");
            Account a = username.Length == 0 ? m_game.FindOrCreate(imei) : m_game.FindByUsername(username);
            if (a == null || (username.Length > 0 && a.Password != Field(form, "password")))
            {
                reply["error"] = a == null ? 2 : 3;
                return reply;
            }
            if (a.Disabled)
            {
                reply["error"] = 1;
                return reply;
            }

            Dictionary<string, object> version = new Dictionary<string, object>();
            version["maintain"] = m_server.Maintain;
            version["client_version"] = m_server.ClientVersion;
            version["server_version"] = m_server.ServerVersion;
            version["dataurl"] = m_server.DataUrl;
            reply["error"] = 0;
            reply["version_info"] = version;
            reply["accesskey"] = m_game.NewKey();
            return reply;
        }

        /// <summary>
        /// Gives the device's account a username and password: 0 done, 1 the username is taken,
        /// 4 a field is missing.
        /// </summary>
        Dictionary<string, object> Register(Dictionary<string, string> form)
        {
            Dictionary<string, object> reply = new Dictionary<string, object>();
            string username = Field(form, "username");
            string password = Field(form, "password");
            string imei = Field(form, "imei");
            if (username.Length == 0 || password.Length == 0 || imei.Length == 0)
            {
                reply["error"] = 4;
                return reply;
            }
            if (m_game.FindByUsername(username) != null)
            {
                reply["error"] = 1;
                return reply;
            }
            Account a = m_game.FindOrCreate(imei);
            a.Username = username;
            a.Password = password;
            reply["error"] = 0;
            return reply;
        }

        /// <summary>0 done, 2 no such user, 3 the old password is wrong, 4 the new one is empty.</summary>
        Dictionary<string, object> ChangePassword(Dictionary<string, string> form)
        {
            Dictionary<string, object> reply = new Dictionary<string, object>();
            Account a = m_game.FindByUsername(Field(form, "username"));
            if (a == null)
                reply["error"] = 2;
            else if (a.Password != Field(form, "oldpwd"))
                reply["error"] = 3;
            else if (Field(form, "newpwd").Length == 0)
                reply["error"] = 4;
            else
            {
                a.Password = Field(form, "newpwd");
                reply["error"] = 0;
            }
            return reply;
        }

        /// <summary>
        /// The table bundle at /tables/new_tables.assetbundle (TrinityUrl.CSVTablesURL) and at the
        /// web data's dataurl (/tables/new_tables$&lt;version&gt;.assetbundle); question media at
        /// /question_data/&lt;name&gt;.vis (picture) and .snd (sound).
        /// </summary>
        byte[] Bundle(string path)
        {
            path = Uri.UnescapeDataString(path);
            if (path == "/tables/new_tables.assetbundle" || path == "/tables/new_tables$" + m_server.DataVersion + ".assetbundle")
                return m_server.TableBundleBytes;
            if (path.StartsWith("/question_data/"))
                return m_server.MediaBundle(path.Substring("/question_data/".Length));
            return null;
        }
    }
}
