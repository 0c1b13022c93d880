// The Player example: plays Unity's part for the game's scripts. It creates the Engine object,
// runs about 30 frames a second and relays a user's commands from standard input (see README).
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Text;
using System.Threading;
using UIFramework;
using UnityEngine;

public static class Program
{
    private const float FrameSeconds = 1f / 30f;
    /// <summary>
    /// Filled by the reader thread and drained by the frame loop, so it has to be a concurrent
    /// queue.
    /// </summary>
    private static ConcurrentQueue<string> commands = new ConcurrentQueue<string>();
    private static bool running = true;

    public static void Main(string[] args)
    {
        // When standard input ends, "quit" is queued so the loop stops. As a background thread, it
        // does not keep the process alive on exit.
        Thread reader = new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                commands.Enqueue(line);
            }
            commands.Enqueue("quit");
        });
        reader.IsBackground = true;
        reader.Start();

        new GameObject("Engine").AddComponent<Engine>();
        Stopwatch clock = Stopwatch.StartNew();
        // The game time before which no further command is taken; only "wait" sets it above zero.
        float waitUntil = 0;
        while (running)
        {
            EngineLoop.RunFrame(FrameSeconds);
            string command;
            // At most one command runs per frame, and only once the game time has reached
            // waitUntil.
            if (Time.time >= waitUntil && commands.TryDequeue(out command))
            {
                waitUntil = Run(command.Trim());
            }
            // Game time in milliseconds minus real milliseconds, with a sleep for the difference.
            // For example, at Time.time 1.0 with 900 ms elapsed, the loop sleeps 100 ms.
            long ahead = (long)(Time.time * 1000) - clock.ElapsedMilliseconds;
            if (ahead > 0)
            {
                Thread.Sleep((int)ahead);
            }
        }
    }

    /// <summary>
    /// Runs one command; returns the game time until which the next command waits.
    /// </summary>
    private static float Run(string command)
    {
        // The limit of three parts keeps the text of "type path text" whole: "type a/b hello
        // world" gives "type", "a/b" and "hello world".
        string[] parts = command.Split(new char[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length == 0)
        {
            return 0;
        }
        // Everything after the first space, trimmed; the command was trimmed already, so that
        // space ends the verb.
        string arg = parts.Length > 1 ? command.Substring(command.IndexOf(' ') + 1).Trim() : null;
        switch (parts[0])
        {
            case "tree":
                GameObject root = GameObject.Find(arg ?? "UIRoot");
                if (root == null)
                {
                    Console.WriteLine("no active object " + (arg ?? "UIRoot"));
                }
                else
                {
                    Print(root.transform, 0);
                }
                break;
            case "click":
                Send(arg, "OnClick", null);
                break;
            case "press":
                Send(arg, "OnPress", true);
                break;
            case "release":
                Send(arg, "OnPress", false);
                break;
            case "drag":
                string[] drag = (arg ?? "").Split(' ');
                // Only "drag path dx dy" with three words is sent, for example "drag a 10 -5"
                // sends OnDrag (10, -5) and then OnDragEnd.
                if (drag.Length == 3)
                {
                    Send(drag[0], "OnDrag", new Vector2(float.Parse(drag[1]), float.Parse(drag[2])));
                    Send(drag[0], "OnDragEnd", null);
                }
                break;
            case "type":
                GameObject input = parts.Length == 3 ? GameObject.Find(parts[1]) : null;
                if (input == null || input.GetComponent<UIInput>() == null)
                {
                    Console.WriteLine("no active input " + (parts.Length > 1 ? parts[1] : ""));
                }
                else
                {
                    input.GetComponent<UIInput>().value = parts[2];
                }
                break;
            case "open":
                Open(arg);
                break;
            case "wait":
                // For example, "wait 500" at game time 2.0 returns 2.5.
                return Time.time + int.Parse(arg) / 1000f;
            case "quit":
                running = false;
                break;
            default:
                Console.WriteLine("commands: tree [path], click path, press path, release path, drag path dx dy, type path text, open EPanelID [arg...], wait ms, quit");
                break;
        }
        // Zero is never above Time.time, so the next command may run on the next frame.
        return 0;
    }

    private static void Send(string path, string message, object value)
    {
        // GameObject.Find matches only active objects. A null value sends the message with no
        // argument.
        GameObject go = path == null ? null : GameObject.Find(path);
        if (go == null)
        {
            Console.WriteLine("no active object " + path);
        }
        else if (value == null)
        {
            go.SendMessage(message);
        }
        else
        {
            go.SendMessage(message, value);
        }
    }

    private static void Open(string arg)
    {
        string[] words = (arg ?? "").Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        EPanelID id;
        if (words.Length == 0 || !Enum.TryParse(words[0], out id))
        {
            Console.WriteLine("unknown panel " + arg);
            return;
        }
        // Slot 0 holds the panel id. The other words become a long when they end in L, an int when
        // they parse as one, and otherwise stay strings. For example, "Id 5 12L abc" gives id, 5,
        // 12L, "abc".
        object[] args = new object[words.Length];
        args[0] = id;
        for (int i = 1; i < words.Length; i++)
        {
            int n;
            long l;
            if (words[i].EndsWith("L") && long.TryParse(words[i].TrimEnd('L'), out l))
            {
                args[i] = l;
            }
            else if (int.TryParse(words[i], out n))
            {
                args[i] = n;
            }
            else
            {
                args[i] = words[i];
            }
        }
        MessageCenter.PostMessage(EMessage.Open_View, args);
    }

    private static void Print(Transform t, int depth)
    {
        // Each object gets one line, indented two spaces per depth, followed by a summary of its
        // UI components.
        StringBuilder line = new StringBuilder(new string(' ', depth * 2)).Append(t.name);
        foreach (Component c in t.gameObject.GetComponents<Component>())
        {
            if (c is UILabel)
            {
                line.Append(" [label \"").Append(((UILabel)c).text).Append("\"]");
            }
            else if (c is UISprite && !string.IsNullOrEmpty(((UISprite)c).spriteName))
            {
                line.Append(" [sprite ").Append(((UISprite)c).spriteName).Append("]");
            }
            else if (c is UITexture)
            {
                UITexture tex = (UITexture)c;
                line.Append(" [texture ").Append(tex.mainTexture == null ? "none" : tex.mainTexture.name).Append("]");
            }
            else if (c is UIInput)
            {
                line.Append(" [input \"").Append(((UIInput)c).value).Append("\"]");
            }
            else if (c is UIProgressBar)
            {
                line.Append(" [slider ").Append(((UIProgressBar)c).value).Append("]");
            }
            // This check is separate from the chain above, so a label, sprite or texture can also
            // be marked gray; ColorUtil.Gray sets that colour.
            if (c is UIWidget && ((UIWidget)c).color != Color.white)
            {
                line.Append(" (gray)");
            }
        }
        Console.WriteLine(line.ToString());
        for (int i = 0; i < t.childCount; i++)
        {
            // Only active children are printed, and their subtrees are visited recursively.
            if (t.GetChild(i).gameObject.activeSelf)
            {
                Print(t.GetChild(i), depth + 1);
            }
        }
    }
}
