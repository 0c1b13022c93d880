using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using EPNet;
using LitJson;
using MultiTasks;
using UnityEngine;

/// <summary>
/// The connection to the game server: one "module cmd json" line a message. A reader thread
/// queues each incoming line on the UI thread, where it goes to the reception registered for its
/// module. A request sent with keepClientJson gets its own JSON back with its answer.
/// </summary>
public static class GameSocket
{
    private static TcpClient client;
    private static StreamWriter writer;
    private static Dictionary<ENetModule, INetReception> receptions = new Dictionary<ENetModule, INetReception>();
    private static Dictionary<string, Queue<string>> clientJsons = new Dictionary<string, Queue<string>>();

    public static void Register(ENetModule module, INetReception reception)
    {
        receptions[module] = reception;
    }

    public static bool Connect(string host, int port)
    {
        try
        {
            client = new TcpClient();
            client.Connect(host, port);
        }
        catch (SocketException e)
        {
            Debug.LogError("cannot connect to the game server " + host + ":" + port + ": " + e.Message);
            return false;
        }
        NetworkStream stream = client.GetStream();
        writer = new StreamWriter(stream, new UTF8Encoding(false));
        writer.AutoFlush = true;
        StreamReader reader = new StreamReader(stream, Encoding.UTF8);
        Thread thread = new Thread(() => Read(reader));
        thread.IsBackground = true;
        thread.Start();
        return true;
    }

    public static void SendMessage(ENetModule module, int cmd, object vo, bool keepClientJson = false)
    {
        string json = vo == null ? "{}" : JsonMapper.ToJson(vo);
        // Answers come in the order of the requests: each request keeps its place in the queue of
        // its module and cmd, with its JSON only when asked.
        string key = (int)module + " " + cmd;
        if (!clientJsons.ContainsKey(key))
        {
            clientJsons[key] = new Queue<string>();
        }
        clientJsons[key].Enqueue(keepClientJson ? json : null);
        if (writer == null)
        {
            Debug.LogError("not connected: " + module + " " + cmd + " not sent");
            return;
        }
        writer.WriteLine((int)module + " " + cmd + " " + json);
    }

    private static void Read(StreamReader reader)
    {
        try
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                string received = line;
                UIThreadEventMgr.SignalUIThread(() => Dispatch(received));
            }
        }
        catch (IOException)
        {
        }
        catch (ObjectDisposedException)
        {
        }
        UIThreadEventMgr.SignalUIThread(() => Debug.LogWarning("the game server closed the connection"));
    }

    private static void Dispatch(string line)
    {
        string[] parts = line.Split(new char[] { ' ' }, 3);
        ENetModule module = (ENetModule)int.Parse(parts[0]);
        int cmd = int.Parse(parts[1]);
        string json = parts.Length > 2 ? parts[2] : "{}";
        string clientJson = null;
        Queue<string> queue;
        if (clientJsons.TryGetValue((int)module + " " + cmd, out queue) && queue.Count > 0)
        {
            clientJson = queue.Dequeue();
        }
        INetReception reception;
        if (!receptions.TryGetValue(module, out reception))
        {
            Debug.LogWarning("no reception for module " + module + ": " + line);
            return;
        }
        reception.ProcessNetMessage(cmd, json, clientJson);
    }
}
