using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using UIFramework;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the Player does, from a clean state, and drives it frame by frame.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        EngineLoop.Reset();
        typeof(MessageCenter).GetField("handlers", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new Dictionary<EMessage, List<Delegate>>());
        foreach (Type type in typeof(Engine).Assembly.GetTypes())
        {
            for (Type t = type.BaseType; t != null; t = t.BaseType)
            {
                if (t.IsGenericType && (t.GetGenericTypeDefinition() == typeof(PureSingleton<>) || t.GetGenericTypeDefinition() == typeof(TimerBaseManager<>)))
                {
                    t.GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                }
            }
        }
    }

    protected void StartGame()
    {
        new GameObject("Engine").AddComponent<Engine>();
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
            Assert.True(clock.ElapsedMilliseconds < timeoutMs, "timed out");
            EngineLoop.RunFrame(1f / 30f);
            System.Threading.Thread.Sleep(5);
        }
    }

    protected static void Open(EPanelID id, params object[] args)
    {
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
        Find(path).SendMessage("OnClick");
        Frames(1);
    }

    protected static string Label(string path)
    {
        return Find(path).GetComponent<UILabel>().text;
    }
}
