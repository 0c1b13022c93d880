// Stand-in for NGUI's UIEventListener: receives the OnClick / OnPress messages a tap sends and calls the delegates set on it.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);

    public VoidDelegate onClick;
    public BoolDelegate onPress;

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null)
        {
            listener = go.AddComponent<UIEventListener>();
        }
        return listener;
    }

    protected virtual void OnClick()
    {
        if (onClick != null)
        {
            onClick(gameObject);
        }
    }

    protected virtual void OnPress(bool isPressed)
    {
        if (onPress != null)
        {
            onPress(gameObject, isPressed);
        }
    }
}

public class EventDelegate
{
    public delegate void Callback();
}
