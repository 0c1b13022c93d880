using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

/// <summary>
/// 消息中心: handlers are kept per message and called with the posted arguments cast to their
/// parameter types. Removal goes by delegate equality, so a new delegate of the same method and
/// target removes the old one.
/// </summary>
public static class MessageCenter
{
    private static Dictionary<EMessage, List<Delegate>> handlers = new Dictionary<EMessage, List<Delegate>>();

    public static void AddMessage(EMessage msg, Handler h) { Add(msg, h); }
    public static void AddMessage<T1>(EMessage msg, Handler<T1> h) { Add(msg, h); }
    public static void AddMessage<T1, T2>(EMessage msg, Handler<T1, T2> h) { Add(msg, h); }
    public static void RemoveMessage(EMessage msg, Handler h) { Remove(msg, h); }
    public static void RemoveMessage<T1>(EMessage msg, Handler<T1> h) { Remove(msg, h); }
    public static void RemoveMessage<T1, T2>(EMessage msg, Handler<T1, T2> h) { Remove(msg, h); }

    private static void Add(EMessage msg, Delegate h)
    {
        List<Delegate> list;
        if (!handlers.TryGetValue(msg, out list))
        {
            list = new List<Delegate>();
            handlers[msg] = list;
        }
        list.Add(h);
    }

    private static void Remove(EMessage msg, Delegate h)
    {
        List<Delegate> list;
        if (handlers.TryGetValue(msg, out list))
        {
            list.Remove(h);
        }
    }

    /// <summary>
    /// A handler whose only parameter is object[] receives all the arguments as they were posted.
    /// </summary>
    public static void PostMessage(EMessage msg, params object[] args)
    {
        List<Delegate> list;
        if (!handlers.TryGetValue(msg, out list))
        {
            return;
        }
        foreach (Delegate h in list.ToArray())
        {
            ParameterInfo[] ps = h.Method.GetParameters();
            object[] callArgs = new object[ps.Length];
            if (ps.Length == 1 && ps[0].ParameterType == typeof(object[]))
            {
                callArgs[0] = args;
            }
            else
            {
                for (int i = 0; i < ps.Length; i++)
                {
                    callArgs[i] = Cast(i < args.Length ? args[i] : null, ps[i].ParameterType);
                }
            }
            try
            {
                h.DynamicInvoke(callArgs);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }

    private static object Cast(object value, Type type)
    {
        if (value == null)
        {
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }
        if (type.IsInstanceOfType(value))
        {
            return value;
        }
        if (type.IsEnum)
        {
            return Enum.ToObject(type, value);
        }
        return Convert.ChangeType(value, type);
    }
}
