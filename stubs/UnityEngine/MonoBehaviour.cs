// Stand-in for Unity's MonoBehaviour: script messages found by name (Awake, OnEnable, Start, Update, OnDisable, OnDestroy) and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Only these six messages are looked up and sent. Unity also sends others, such as
        /// LateUpdate, FixedUpdate and OnGUI, which never run under this stub.
        /// </summary>
        private sealed class Messages
        {
            public MethodInfo Awake, OnEnable, Start, Update, OnDisable, OnDestroy;
        }

        private static readonly Dictionary<Type, Messages> s_Messages = new Dictionary<Type, Messages>();
        // Enabled scripts on active objects, in the order they were enabled: the ones EngineLoop updates.
        internal static readonly List<MonoBehaviour> s_Live = new List<MonoBehaviour>();

        internal bool m_Awoken;
        internal bool m_Started;
        internal bool m_Live;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null)
            {
                throw new ArgumentNullException("routine");
            }
            if (m_Destroyed || !gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine coroutine = new Coroutine(this, routine);
            Coroutine.s_Running.Add(coroutine);
            coroutine.Advance();
            return coroutine;
        }

        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine c in Coroutine.s_Running.ToArray())
            {
                if (c.m_Owner == this && c.m_Routine == routine)
                {
                    c.Finish();
                }
            }
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null && routine.m_Owner == this)
            {
                routine.Finish();
            }
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in Coroutine.s_Running.ToArray())
            {
                if (c.m_Owner == this)
                {
                    c.Finish();
                }
            }
        }

        internal override void OnEnabledChanged()
        {
            RefreshState();
        }

        internal override void OnCloned()
        {
            m_Awoken = false;
            m_Started = false;
            m_Live = false;
        }

        // Awake once the object is first active; OnEnable/OnDisable as (enabled and active) changes; coroutines stop when inactive.
        internal void RefreshState()
        {
            if (m_Destroyed)
            {
                return;
            }
            bool active = gameObject.activeInHierarchy;
            if (active && !m_Awoken)
            {
                m_Awoken = true;
                Call(GetMessages().Awake);
                if (m_Destroyed)
                {
                    return;
                }
                active = gameObject.activeInHierarchy;
            }
            bool live = active && enabled;
            if (live && !m_Live)
            {
                m_Live = true;
                s_Live.Add(this);
                Call(GetMessages().OnEnable);
            }
            else if (!live && m_Live)
            {
                m_Live = false;
                s_Live.Remove(this);
                Call(GetMessages().OnDisable);
            }
            if (!active)
            {
                StopAllCoroutines();
            }
        }

        // Called when the script or its object is destroyed.
        internal void Shutdown()
        {
            if (m_Destroyed)
            {
                return;
            }
            if (m_Live)
            {
                m_Live = false;
                s_Live.Remove(this);
                Call(GetMessages().OnDisable);
            }
            if (m_Awoken)
            {
                m_Awoken = false;
                Call(GetMessages().OnDestroy);
            }
            StopAllCoroutines();
        }

        // One frame's part for this script, called by EngineLoop: Start before the first Update, then Update.
        internal void RunStart()
        {
            if (m_Live && !m_Started && !m_Destroyed)
            {
                m_Started = true;
                Call(GetMessages().Start);
            }
        }

        internal void RunUpdate()
        {
            if (m_Live && m_Started && !m_Destroyed)
            {
                Call(GetMessages().Update);
            }
        }

        private void Call(MethodInfo method)
        {
            if (method == null)
            {
                return;
            }
            try
            {
                // The method's return value is dropped, so a Start written as an IEnumerator never
                // runs its body here, whereas Unity runs an IEnumerator Start as a coroutine.
                method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
            catch (Exception e)
            {
                EngineLoop.LogException(e);
            }
        }

        private Messages GetMessages()
        {
            Type type = GetType();
            Messages messages;
            if (!s_Messages.TryGetValue(type, out messages))
            {
                messages = new Messages();
                messages.Awake = FindMessage(type, "Awake");
                messages.OnEnable = FindMessage(type, "OnEnable");
                messages.Start = FindMessage(type, "Start");
                messages.Update = FindMessage(type, "Update");
                messages.OnDisable = FindMessage(type, "OnDisable");
                messages.OnDestroy = FindMessage(type, "OnDestroy");
                s_Messages[type] = messages;
            }
            return messages;
        }

        private static MethodInfo FindMessage(Type type, string messageName)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(flags))
                {
                    if (m.Name == messageName && m.GetParameters().Length == 0 && !m.IsGenericMethodDefinition)
                    {
                        return m;
                    }
                }
            }
            return null;
        }
    }

    public class YieldInstruction
    {
    }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone
        {
            // Always true in this stub, and Coroutine.Ready does not check it, so a coroutine that
            // yields an AsyncOperation resumes on the next frame. In Unity, isDone stays false
            // until the operation has finished and the coroutine waits for it.
            get { return true; }
        }
    }

    // A running routine: a stack of nested IEnumerators and what the innermost one waits for.
    public sealed class Coroutine : YieldInstruction
    {
        internal static readonly List<Coroutine> s_Running = new List<Coroutine>();

        internal readonly MonoBehaviour m_Owner;
        internal readonly IEnumerator m_Routine;
        private readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        private object m_Wait;
        private float m_ResumeTime;
        private int m_StepFrame;
        internal bool m_Done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_Owner = owner;
            m_Routine = routine;
            m_Stack.Push(routine);
        }

        internal void Finish()
        {
            m_Done = true;
            s_Running.Remove(this);
        }

        private bool Ready()
        {
            if (Time.frameCount <= m_StepFrame)
            {
                return false;
            }
            if (m_Wait is WaitForSeconds)
            {
                return Time.time >= m_ResumeTime;
            }
            WWW www = m_Wait as WWW;
            if (www != null)
            {
                return www.isDone;
            }
            Coroutine inner = m_Wait as Coroutine;
            if (inner != null)
            {
                return inner.m_Done;
            }
            return true;
        }

        // Runs the routine up to its next yield; a yielded IEnumerator runs nested right away.
        internal void Advance()
        {
            m_StepFrame = Time.frameCount;
            while (!m_Done)
            {
                IEnumerator top = m_Stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    EngineLoop.LogException(e);
                    Finish();
                    return;
                }
                if (!more)
                {
                    m_Stack.Pop();
                    if (m_Stack.Count == 0)
                    {
                        Finish();
                    }
                    continue;
                }
                object yielded = top.Current;
                IEnumerator nested = yielded as IEnumerator;
                if (nested != null)
                {
                    m_Stack.Push(nested);
                    continue;
                }
                m_Wait = yielded;
                WaitForSeconds wait = yielded as WaitForSeconds;
                if (wait != null)
                {
                    m_ResumeTime = Time.time + wait.m_Seconds;
                }
                return;
            }
        }

        // Once per frame, after the scripts' Update.
        internal static void StepAll()
        {
            foreach (Coroutine c in s_Running.ToArray())
            {
                if (c.m_Done)
                {
                    continue;
                }
                if (c.m_Owner.m_Destroyed || !c.m_Owner.gameObject.activeInHierarchy)
                {
                    c.Finish();
                    continue;
                }
                if (c.Ready())
                {
                    c.Advance();
                }
            }
        }
    }
}
