// Stand-in for Unity's Debug, Application and Time: log lines on the console, OpenURL recorded, the frame clock.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Write(message, LogType.Log, string.Empty);
        }

        public static void LogFormat(string format, params object[] args)
        {
            Write(string.Format(format, args), LogType.Log, string.Empty);
        }

        public static void LogWarning(object message)
        {
            Write(message, LogType.Warning, "Warning: ");
        }

        public static void LogError(object message)
        {
            Write(message, LogType.Error, "Error: ");
        }

        private static void Write(object message, LogType type, string prefix)
        {
            string condition = message == null ? "Null" : message.ToString();
            Console.Out.WriteLine(prefix + condition);
            string stackTrace = type == LogType.Log ? string.Empty : Environment.StackTrace;
            Application.RaiseLog(condition, stackTrace, type);
        }
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        // Stand-in record of the addresses the game asked to open (there is no browser).
        public static readonly List<string> openedURLs = new List<string>();

        /// <summary>
        /// Always true here; Unity gives false in the editor outside play mode.
        /// </summary>
        public static bool isPlaying
        {
            get { return true; }
        }

        /// <summary>
        /// The program's base directory here, not Unity's game data folder.
        /// </summary>
        public static string dataPath
        {
            get { return AppContext.BaseDirectory; }
        }

        // UNITY_PERSISTENT_DATA_PATH if set, else PersistentData beside the program; created when missing.
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(AppContext.BaseDirectory, "PersistentData");
                }
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static void OpenURL(string url)
        {
            lock (openedURLs)
            {
                openedURLs.Add(url);
            }
            Debug.Log("OpenURL " + url);
        }

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            LogCallback handler = logMessageReceived;
            if (handler != null)
            {
                handler(condition, stackTrace, type);
            }
        }
    }

    // The game clock moves only when EngineLoop.RunFrame runs a frame.
    public static class Time
    {
        private static readonly System.Diagnostics.Stopwatch s_Clock = System.Diagnostics.Stopwatch.StartNew();

        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static int frameCount { get; internal set; }

        /// <summary>
        /// Equals deltaTime, as this stub has no timeScale; Unity scales deltaTime by
        /// Time.timeScale but not this.
        /// </summary>
        public static float unscaledDeltaTime
        {
            get { return deltaTime; }
        }

        /// <summary>
        /// Counts from this class's static setup, not from the application's start as in Unity.
        /// </summary>
        public static float realtimeSinceStartup
        {
            get { return (float)s_Clock.Elapsed.TotalSeconds; }
        }
    }
}
