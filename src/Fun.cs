/*
 * Reusable delegate shapes with zero to three parameters. Handler variants return nothing, and
 * LoopHandler variants return a bool.
 */
using UnityEngine;

public delegate void Handler();
public delegate void Handler<T1>(T1 param1);
public delegate void Handler<T1,T2>(T1 param1,T2 param2);
public delegate void Handler<T1,T2,T3>(T1 param1, T2 param2, T3 param3);
public delegate bool LoopHandler();
public delegate bool LoopHandler<T1>(T1 param1);
public delegate bool LoopHandler<T1, T2>(T1 param1, T2 param2);
public delegate bool LoopHandler<T1, T2, T3>(T1 param1, T2 param2, T3 param3);
