// Stand-in for NGUI's UIScrollView: no panel clipping, so the content and view sizes are given, and Drag plays a finger's drag.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public delegate void OnDragNotification();

    public OnDragNotification onDragFinished;

    // Stand-in members: the size of the content and of the visible area (both zero: nothing to scroll).
    public Vector2 contentSize = Vector2.zero;
    public Vector2 viewSize = Vector2.zero;

    private Vector2 m_DragAmount = Vector2.zero;

    public virtual bool shouldMoveHorizontally
    {
        get { return contentSize.x > viewSize.x; }
    }

    public virtual bool shouldMoveVertically
    {
        get { return contentSize.y > viewSize.y; }
    }

    // Stand-in member: the relative position, 0..1 on each axis.
    public Vector2 dragAmount
    {
        get { return m_DragAmount; }
    }

    // There is no spring motion to stop.
    public void DisableSpring()
    {
    }

    public void ResetPosition()
    {
        m_DragAmount = Vector2.zero;
    }

    public void SetDragAmount(float x, float y, bool updateScrollbars)
    {
        m_DragAmount = new Vector2(Mathf.Clamp01(x), Mathf.Clamp01(y));
    }

    // Stand-in member: a finger's drag by a relative amount on the axes that can move, then its end.
    public void Drag(Vector2 relativeDelta)
    {
        if (shouldMoveHorizontally)
        {
            m_DragAmount.x = Mathf.Clamp01(m_DragAmount.x + relativeDelta.x);
        }
        if (shouldMoveVertically)
        {
            m_DragAmount.y = Mathf.Clamp01(m_DragAmount.y + relativeDelta.y);
        }
        if (onDragFinished != null)
        {
            onDragFinished();
        }
    }
}
