// Stand-in for the game server and its account web service: the game protocol over TCP, one
// "module cmd json" line per message, and the account calls over HTTP GET; answers come from a data file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using LitJson;

namespace GameServer
{
    public class Server
    {
        private readonly List<Client> clients = new List<Client>();
        private readonly Dictionary<string, DateTime> codeTimes = new Dictionary<string, DateTime>();
        private TcpListener tcp;
        private HttpListener http;
        private string webPath;
        private volatile bool running;

        /// <summary>The data file, live: the account web service changes it. Lock on it to edit it from another thread.</summary>
        public JsonData Data { get; private set; }

        /// <summary>Every request line received from a game client, in order; lock on it to read it.</summary>
        public List<string> Received { get; private set; }

        public int Port { get; private set; }

        public string WebRoot { get; private set; }

        /// <summary>Raised on the accepting thread each time a game client connects.</summary>
        public event Action ClientConnected;

        public Server(string dataPath)
        {
            Data = JsonMapper.ToObject(File.ReadAllText(dataPath, Encoding.UTF8));
            Received = new List<string>();
        }

        public int ClientCount
        {
            get { lock (clients) { return clients.Count; } }
        }

        /// <summary>A copy of the request lines received so far.</summary>
        public string[] ReceivedLines()
        {
            lock (Received) { return Received.ToArray(); }
        }

        /// <summary>Listens for games on 127.0.0.1:port (0 picks a free port) and for account calls on webRoot (null or empty: none).</summary>
        public void Start(int port, string webRoot)
        {
            running = true;
            tcp = new TcpListener(IPAddress.Loopback, port);
            tcp.Start();
            Port = ((IPEndPoint)tcp.LocalEndpoint).Port;
            StartThread(AcceptLoop);
            if (!string.IsNullOrEmpty(webRoot))
            {
                WebRoot = webRoot.EndsWith("/") ? webRoot : webRoot + "/";
                webPath = new Uri(WebRoot).AbsolutePath;
                http = new HttpListener();
                http.Prefixes.Add(WebRoot);
                http.Start();
                StartThread(HttpLoop);
            }
        }

        public void Stop()
        {
            running = false;
            if (tcp != null) tcp.Stop();
            if (http != null) http.Close();
            Client[] all;
            lock (clients) { all = clients.ToArray(); clients.Clear(); }
            foreach (Client c in all) c.Tcp.Close();
        }

        /// <summary>Sends one line to every connected game client.</summary>
        public void Push(string line)
        {
            Client[] all;
            lock (clients) { all = clients.ToArray(); }
            Console.WriteLine(">> " + line);
            foreach (Client c in all) c.Send(line);
        }

        /// <summary>The answer line to one request line, or null when the line is not "module cmd json".</summary>
        public string Answer(string line)
        {
            string[] parts = line.Trim().Split(new char[] { ' ' }, 3);
            int module, cmd;
            if (parts.Length < 2 || !int.TryParse(parts[0], out module) || !int.TryParse(parts[1], out cmd)) return null;
            JsonData answer = new JsonData();
            answer["result"] = 0;
            try
            {
                JsonData request = parts.Length > 2 ? JsonMapper.ToObject(parts[2]) : null;
                if (request != null && request.IsObject) CopyFields(request, answer);
                answer["result"] = 0; // the code is the server's: 0 unless the data says otherwise
            }
            catch (Exception e)
            {
                Console.WriteLine("!! bad json in request: " + e.Message);
            }
            lock (Data)
            {
                string key = module + "." + cmd;
                if (Data.ContainsKey(key) && Data[key] != null && Data[key].IsObject) CopyFields(Data[key], answer);
                return module + " " + cmd + " " + answer.ToJson();
            }
        }

        private static void CopyFields(JsonData from, JsonData to)
        {
            foreach (string key in from.Keys) to[key] = from[key];
        }

        private static void StartThread(ThreadStart loop)
        {
            Thread t = new Thread(loop);
            t.IsBackground = true;
            t.Start();
        }

        private void AcceptLoop()
        {
            while (running)
            {
                TcpClient tcpClient;
                try { tcpClient = tcp.AcceptTcpClient(); }
                catch (Exception) { return; }
                Client client = new Client(tcpClient);
                lock (clients) { clients.Add(client); }
                Console.WriteLine("-- game connected from " + tcpClient.Client.RemoteEndPoint);
                StartThread(delegate { ReadLoop(client); });
                if (ClientConnected != null) ClientConnected();
            }
        }

        private void ReadLoop(Client client)
        {
            try
            {
                StreamReader reader = new StreamReader(client.Tcp.GetStream(), new UTF8Encoding(false));
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Trim().Length == 0) continue;
                    Console.WriteLine("<< " + line);
                    lock (Received) { Received.Add(line); }
                    string answer = Answer(line);
                    if (answer == null)
                    {
                        Console.WriteLine("!! not a 'module cmd json' line");
                        continue;
                    }
                    Console.WriteLine(">> " + answer);
                    client.Send(answer);
                }
            }
            catch (Exception) { }
            lock (clients) { clients.Remove(client); }
            client.Tcp.Close();
            if (running) Console.WriteLine("-- game disconnected");
        }

        private void HttpLoop()
        {
            while (running)
            {
                HttpListenerContext context;
                try { context = http.GetContext(); }
                catch (Exception) { return; }
                try { HandleHttp(context); }
                catch (Exception e) { Console.WriteLine("!! web error: " + e.Message); }
            }
        }

        private void HandleHttp(HttpListenerContext context)
        {
            Uri url = context.Request.Url;
            Console.WriteLine("<< GET " + url);
            string route = url.AbsolutePath.StartsWith(webPath) ? url.AbsolutePath.Substring(webPath.Length) : url.AbsolutePath;
            Dictionary<string, string> query = ParseQuery(url.Query);
            string body = null, type = "text/plain";
            lock (Data)
            {
                if (route == "ChangePassword")
                {
                    JsonData account = FindAccount(Get(query, "name"), false);
                    bool ok = account != null && (string)account["answer"] == Get(query, "answer");
                    if (ok) account["password"] = Get(query, "password");
                    body = ok ? "{\"error\":\"success\"}" : "{\"error\":\"error_answer\"}";
                    type = "application/json";
                }
                else if (route == "GetEmailCode")
                {
                    string email = Get(query, "email");
                    DateTime last;
                    double cooldown = Data.ContainsKey("codeCooldownSeconds") ? Convert.ToDouble(Data["codeCooldownSeconds"].ToString()) : 60;
                    lock (codeTimes)
                    {
                        if (codeTimes.TryGetValue(email, out last) && (DateTime.UtcNow - last).TotalSeconds < cooldown) body = "time_is_not";
                        else { codeTimes[email] = DateTime.UtcNow; body = "success"; }
                    }
                }
                else if (route == "BindQuestion")
                {
                    JsonData account = FindAccount(Get(query, "name"), true);
                    account["question"] = Get(query, "question");
                    account["answer"] = Get(query, "answer");
                    body = "success";
                }
            }
            context.Response.StatusCode = body == null ? 404 : 200;
            context.Response.ContentType = type + "; charset=utf-8";
            byte[] bytes = Encoding.UTF8.GetBytes(body ?? "not found");
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
            Console.WriteLine(">> " + context.Response.StatusCode + " " + (body ?? "not found"));
        }

        private JsonData FindAccount(string name, bool create)
        {
            if (!Data.ContainsKey("accounts") || Data["accounts"] == null || !Data["accounts"].IsArray)
            {
                Data["accounts"] = new JsonData();
                Data["accounts"].SetJsonType(JsonType.Array);
            }
            JsonData accounts = Data["accounts"];
            for (int i = 0; i < accounts.Count; i++)
            {
                if (accounts[i].IsObject && accounts[i].ContainsKey("name") && (string)accounts[i]["name"] == name) return accounts[i];
            }
            if (!create) return null;
            JsonData account = new JsonData();
            account["name"] = name;
            account["question"] = "";
            account["answer"] = "";
            account["password"] = "";
            accounts.Add(account);
            return account;
        }

        private static string Get(Dictionary<string, string> query, string key)
        {
            string value;
            return query.TryGetValue(key, out value) ? value : "";
        }

        private static Dictionary<string, string> ParseQuery(string query)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            foreach (string pair in query.TrimStart('?').Split('&'))
            {
                if (pair.Length == 0) continue;
                int eq = pair.IndexOf('=');
                string key = eq < 0 ? pair : pair.Substring(0, eq);
                string value = eq < 0 ? "" : pair.Substring(eq + 1);
                result[Decode(key)] = Decode(value);
            }
            return result;
        }

        private static string Decode(string s)
        {
            return Uri.UnescapeDataString(s.Replace('+', ' '));
        }

        private class Client
        {
            public readonly TcpClient Tcp;
            private readonly StreamWriter writer;

            public Client(TcpClient tcp)
            {
                Tcp = tcp;
                writer = new StreamWriter(tcp.GetStream(), new UTF8Encoding(false));
                writer.NewLine = "\n";
                writer.AutoFlush = true;
            }

            public void Send(string line)
            {
                lock (writer)
                {
                    try { writer.WriteLine(line); }
                    catch (Exception) { }
                }
            }
        }
    }
}
