using System;
using System.Collections.Concurrent;

namespace MultiTasks
{
    /// <summary>
    /// Hands work from other threads to the UI thread: queued actions run on the next frame.
    /// </summary>
    public static class UIThreadEventMgr
    {
        private static ConcurrentQueue<Action> queue = new ConcurrentQueue<Action>();

        public static void SignalUIThread(Action action)
        {
            queue.Enqueue(action);
        }

        /// <summary>
        /// Called once a frame by the Engine.
        /// </summary>
        public static void Update()
        {
            Action action;
            while (queue.TryDequeue(out action))
            {
                action();
            }
        }
    }
}
