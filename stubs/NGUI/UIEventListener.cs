// Stand-in for NGUI's UIEventListener: receives the OnClick / OnPress / OnDrag / OnDragEnd messages a tap or drag sends and calls the delegates set on it.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);

    public VoidDelegate onClick;
    public BoolDelegate onPress;
    public VectorDelegate onDrag;
    public VoidDelegate onDragEnd;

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

    protected virtual void OnDrag(Vector2 delta)
    {
        if (onDrag != null)
        {
            onDrag(gameObject, delta);
        }
    }

    protected virtual void OnDragEnd()
    {
        if (onDragEnd != null)
        {
            onDragEnd(gameObject);
        }
    }
}

/// <summary>
/// Only the Callback delegate type is imitated; NGUI's EventDelegate also holds a target and method
/// to call and has Execute.
/// </summary>
public class EventDelegate
{
    public delegate void Callback();
}
