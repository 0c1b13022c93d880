using UnityEngine;

/// <summary>
/// The game's own event listener: NGUI's UIEventListener, got through the game's type.
/// </summary>
public class MyEventListener : UIEventListener
{
    public static new MyEventListener Get(GameObject go)
    {
        MyEventListener listener = go.GetComponent<MyEventListener>();
        if (listener == null)
        {
            listener = go.AddComponent<MyEventListener>();
        }
        return listener;
    }
}
