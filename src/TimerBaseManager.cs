/*
 * Each task keeps its handler and a due point, either in Time.time seconds or in frame count,
 * which Schedule sets from the delay. Add drops any equal handler first, so a handler has at most
 * one task. Update fires each due task. A loop is rescheduled and a one-shot removed before its
 * handler runs, so the handler may re-add or remove itself.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs handlers after a delay in milliseconds (game clock) or in frames, once or in a loop.
/// A handler is kept once: adding it again restarts it, and RemoveHandler removes it by delegate
/// equality.
/// </summary>
public class TimerBaseManager<T> where T : TimerBaseManager<T>, new()
{
    private class TimerTask
    {
        public Handler handler;
        public bool byFrame;
        public bool loop;
        public int delay;
        public float nextTime;
        public int nextFrame;
    }

    private static T _instance;
    private List<TimerTask> tasks = new List<TimerTask>();

    public static T instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new T();
            }
            return _instance;
        }
    }

    public void DoOnce(int delay, Handler handler)
    {
        Add(handler, false, false, delay);
    }

    public void DoLoop(int delay, Handler handler)
    {
        Add(handler, false, true, delay);
    }

    public void DoFrameOnce(int frames, Handler handler, bool b = false)
    {
        Add(handler, true, false, frames);
    }

    public void DoFrameLoop(int frames, Handler handler)
    {
        Add(handler, true, true, frames);
    }

    public void RemoveHandler(Handler handler)
    {
        tasks.RemoveAll(t => t.handler.Equals(handler));
    }

    private void Add(Handler handler, bool byFrame, bool loop, int delay)
    {
        RemoveHandler(handler);
        TimerTask task = new TimerTask();
        task.handler = handler;
        task.byFrame = byFrame;
        task.loop = loop;
        task.delay = delay;
        Schedule(task);
        tasks.Add(task);
    }

    private void Schedule(TimerTask task)
    {
        // Milliseconds become seconds: a delay of 1500 set at Time.time 10 is due at 11.5. Frame
        // tasks read the same delay as frames.
        task.nextTime = Time.time + task.delay / 1000f;
        task.nextFrame = Time.frameCount + task.delay;
    }

    /// <summary>
    /// Called once a frame by the Engine.
    /// </summary>
    public virtual void Update()
    {
        // Walks a copy so handlers can change tasks; Contains skips a task removed earlier in this
        // pass.
        foreach (TimerTask task in tasks.ToArray())
        {
            if (!tasks.Contains(task))
            {
                continue;
            }
            bool due = task.byFrame ? Time.frameCount >= task.nextFrame : Time.time >= task.nextTime;
            if (!due)
            {
                continue;
            }
            if (task.loop)
            {
                // The next tick counts from now, not from the missed due time, so a late frame
                // delays later ticks.
                Schedule(task);
            }
            else
            {
                tasks.Remove(task);
            }
            task.handler();
        }
    }
}
