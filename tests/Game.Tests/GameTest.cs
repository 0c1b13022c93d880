/*
 * Base class for the game tests. Its constructor resets the engine loop and, by reflection, the
 * socket fields, the message handlers and the static instance of every PureSingleton and
 * TimerBaseManager, so each test starts like a fresh run. Tests may then start a local server,
 * start the game, and drive it with Frames, which steps a fixed 1/30 s, or Until, which also
 * sleeps so network answers can arrive. Find, Click and Label reach UI objects by path under
 * UIRoot. Parallel runs are disabled because all of this state is static.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using GameServer;
using System.Reflection;
using UIFramework;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the Player does, from a clean state, and drives it frame by frame.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected Server server;

    protected GameTest()
    {
        EngineLoop.Reset();
        // An open TcpClient left by an earlier test is closed before the field is cleared, so no
        // connection carries over.
        FieldInfo client = typeof(GameSocket).GetField("client", BindingFlags.NonPublic | BindingFlags.Static);
        if (client.GetValue(null) != null)
        {
            ((TcpClient)client.GetValue(null)).Close();
        }
        client.SetValue(null, null);
        typeof(GameSocket).GetField("writer", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        // A new queue map drops any client json still kept from an earlier test.
        typeof(GameSocket).GetField("clientJsons", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new Dictionary<string, Queue<string>>());
        GameInitRequest.isInitRequest = false;
        GameInitRequest.isGettingData = false;
        PlayerData.playerVo = new PlayerVo();
        // Port 1 is set so a test that skips StartServer cannot connect, as
        // WithoutServerTheStartSaysItCannotConnect expects.
        PathRule.GameServerPort = 1;
        typeof(MessageCenter).GetField("handlers", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new Dictionary<EMessage, List<Delegate>>());
        // Walks each type's base chain and clears _instance on closed PureSingleton<> and
        // TimerBaseManager<> bases, so the next access creates a new singleton.
        foreach (Type type in typeof(Engine).Assembly.GetTypes())
        {
            for (Type t = type.BaseType; t != null; t = t.BaseType)
            {
                // ContainsGenericParameters skips open bases, whose static fields cannot be set.
                if (t.IsGenericType && !t.ContainsGenericParameters && (t.GetGenericTypeDefinition() == typeof(PureSingleton<>) || t.GetGenericTypeDefinition() == typeof(TimerBaseManager<>)))
                {
                    t.GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                }
            }
        }
    }

    /// <summary>
    /// Starts the server stand-in on a free port, with its own copy of the data file.
    /// </summary>
    protected void StartServer()
    {
        // Each server works on its own copy, so data changed by one test does not reach the next.
        string data = Path.Combine(Path.GetTempPath(), "data-" + Guid.NewGuid() + ".json");
        File.Copy(Path.Combine(AppContext.BaseDirectory, "data.json"), data);
        server = new Server(data);
        // Binding to port 0 lets the system pick a free port; the port is read and then released
        // for the web endpoint.
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int webPort = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        server.Start(0, "http://127.0.0.1:" + webPort + "/account/");
        // The game connects to the port the server reports and takes its web root from the server.
        PathRule.GameServerPort = server.Port;
        PathRule.ServerRootPath = server.WebRoot;
    }

    public void Dispose()
    {
        if (server != null)
        {
            server.Stop();
        }
    }

    protected void StartGame()
    {
        new GameObject("Engine").AddComponent<Engine>();
        // Two frames let the new Engine component start.
        Frames(2);
    }

    protected static void Frames(int n)
    {
        for (int i = 0; i < n; i++)
        {
            EngineLoop.RunFrame(1f / 30f);
        }
    }

    /// <summary>
    /// Runs frames (in real time, for the network) until the condition holds.
    /// </summary>
    protected static void Until(Func<bool> condition, int timeoutMs = 5000)
    {
        Stopwatch clock = Stopwatch.StartNew();
        while (!condition())
        {
            // Fails the test once timeoutMs of real time has passed, 5000 by default.
            Assert.True(clock.ElapsedMilliseconds < timeoutMs, "timed out");
            EngineLoop.RunFrame(1f / 30f);
            // The short sleep gives the network threads time to work between frames.
            System.Threading.Thread.Sleep(5);
        }
    }

    protected static void Open(EPanelID id, params object[] args)
    {
        // Open_View expects the panel id first, followed by the panel's arguments, all in one
        // array.
        object[] all = new object[args.Length + 1];
        all[0] = id;
        Array.Copy(args, 0, all, 1, args.Length);
        MessageCenter.PostMessage(EMessage.Open_View, all);
        Frames(1);
    }

    protected static GameObject Find(string path)
    {
        return GameObject.Find("UIRoot/" + path);
    }

    protected static void Click(string path)
    {
        // Sends OnClick as a Unity message, then runs one frame so the click's effects show.
        Find(path).SendMessage("OnClick");
        Frames(1);
    }

    protected static string Label(string path)
    {
        return Find(path).GetComponent<UILabel>().text;
    }
}
