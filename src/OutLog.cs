/*
 * Writes to the Unity console; LogError puts a given stack on the next line.
 */
using UnityEngine;

public static class OutLog
{
    public static void Log(string msg)
    {
        Debug.Log(msg);
    }

    public static void LogError(string msg, string stack = null)
    {
        Debug.LogError(stack == null ? msg : msg + "\n" + stack);
    }
}
