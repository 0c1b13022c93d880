// Stand-in for the game server: the console program that starts Server on the ports of the game's
// setting file and pushes each line typed on its console to the connected games.
using System;
using System.IO;
using System.Threading;
using LitJson;

namespace GameServer
{
    public class Program
    {
        public static int Main(string[] args)
        {
            string dataPath = Path.Combine(AppContext.BaseDirectory, "data.json");
            int port = 9301;
            string webRoot = "http://127.0.0.1:9302/account/";
            string settingPath = Path.Combine(AppContext.BaseDirectory, "ServerSetting.json");
            if (File.Exists(settingPath))
            {
                JsonData setting = JsonMapper.ToObject(File.ReadAllText(settingPath));
                if (setting.ContainsKey("port")) port = (int)setting["port"];
                if (setting.ContainsKey("webRoot")) webRoot = (string)setting["webRoot"];
            }
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length) port = int.Parse(args[++i]);
                else if (args[i] == "--web-root" && i + 1 < args.Length) webRoot = args[++i];
                else dataPath = args[i];
            }

            Server server = new Server(dataPath);
            server.Start(port, webRoot);
            Console.WriteLine("Game server stand-in: game port 127.0.0.1:" + server.Port + ", account web root " + server.WebRoot + ", data " + dataPath);
            Console.WriteLine("Type 'module cmd json' (e.g. 6 5 {\"card\":1}) to push a line to every connected game; 'quit' stops.");
            while (true)
            {
                string line = Console.ReadLine();
                if (line == null)
                {
                    // No console (stdin closed): keep serving until the process is stopped.
                    Thread.Sleep(Timeout.Infinite);
                }
                line = line.Trim();
                if (line.Length == 0) continue;
                if (line == "quit") break;
                if (line.Split(new char[] { ' ' }, 3).Length < 3)
                {
                    Console.WriteLine("!! a push is 'module cmd json', e.g. 6 5 {}");
                    continue;
                }
                server.Push(line);
            }
            server.Stop();
            return 0;
        }
    }
}
