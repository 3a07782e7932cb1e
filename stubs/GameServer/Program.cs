// Stand-in for the game's servers: the console program. Settings come from the command line
// (--web-port N, --tcp-port N, --root DIR) or the environment (GAMECENTER_WEB_PORT,
// GAMECENTER_TCP_PORT, GAMECENTER_ROOT); the root defaults to the folder holding GameCenter.sln
// above the current one. A line "announce <text>" on standard input sends an announcement.
using System;
using System.IO;
using System.Threading;

namespace StandIn
{
    public static class Program
    {
        public const int DefaultWebPort = 18080;
        public const int DefaultTcpPort = 19000;

        public static int Main(string[] args)
        {
            int web_port = Setting(args, "--web-port", "GAMECENTER_WEB_PORT", DefaultWebPort);
            int tcp_port = Setting(args, "--tcp-port", "GAMECENTER_TCP_PORT", DefaultTcpPort);
            string root = Setting(args, "--root", "GAMECENTER_ROOT", null) ?? FindRoot();
            if (root == null)
            {
                Console.Error.WriteLine("GameServer: no project root (GameCenter.sln not found above " + Directory.GetCurrentDirectory() + "); give --root");
                return 1;
            }

            GameServer server = new GameServer(web_port, tcp_port, root);
            server.Start();

            ManualResetEvent quit = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; quit.Set(); };

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.StartsWith("announce "))
                {
                    server.Announce(line.Substring("announce ".Length));
                }
                else if (line == "quit")
                {
                    quit.Set();
                    break;
                }
            }
            quit.WaitOne();
            server.Stop();
            return 0;
        }

        static string Setting(string[] args, string option, string env, string fallback)
        {
            for (int i = 0; i + 1 < args.Length; i++)
                if (args[i] == option)
                    return args[i + 1];
            string value = Environment.GetEnvironmentVariable(env);
            return string.IsNullOrEmpty(value) ? fallback : value;
        }

        static int Setting(string[] args, string option, string env, int fallback)
        {
            string value = Setting(args, option, env, null);
            return value == null ? fallback : int.Parse(value);
        }

        static string FindRoot()
        {
            for (DirectoryInfo dir = new DirectoryInfo(Directory.GetCurrentDirectory()); dir != null; dir = dir.Parent)
                if (File.Exists(Path.Combine(dir.FullName, "GameCenter.sln")))
                    return dir.FullName;
            return null;
        }
    }
}
