// The stand-in game and web server: the command line.
using System;
using System.IO;
using System.Reflection;
using System.Threading;

namespace GameServer
{
    static class Program
    {
        /// <summary>
        /// dotnet run --project stubs/GameServer -- [--tcp PORT] [--http PORT] [--www FOLDER]
        /// Defaults: TCP 19000, HTTP 18080, the www folder beside this project.
        /// </summary>
        static void Main(string[] args)
        {
            int tcpPort = 19000;
            int httpPort = 18080;
            string www = Path.Combine(ProjectDir(), "www");
            for (int i = 0; i < args.Length; i += 2)
            {
                string value = i + 1 < args.Length ? args[i + 1] : null;
                if (args[i] == "--tcp" && value != null)
                {
                    tcpPort = int.Parse(value);
                }
                else if (args[i] == "--http" && value != null)
                {
                    httpPort = int.Parse(value);
                }
                else if (args[i] == "--www" && value != null)
                {
                    www = value;
                }
                else
                {
                    Console.Error.WriteLine("usage: GameServer [--tcp PORT] [--http PORT] [--www FOLDER]");
                    Environment.Exit(2);
                }
            }
            Server server = new Server();
            Console.WriteLine("game server on 127.0.0.1:" + server.StartTcp(tcpPort));
            Console.WriteLine("web server on http://127.0.0.1:" + server.StartHttp(httpPort, www) + "/ serving " + Path.GetFullPath(www));
            Thread.Sleep(Timeout.Infinite);
        }

        static string ProjectDir()
        {
            foreach (AssemblyMetadataAttribute meta in typeof(Program).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>())
            {
                if (meta.Key == "ProjectDir")
                {
                    return meta.Value;
                }
            }
            return ".";
        }
    }
}
