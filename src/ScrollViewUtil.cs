using UnityEngine;

public static class ScrollViewUtil
{
    public static void ResetPositionToTop(UIScrollView sv)
    {
        sv.ResetPosition();
    }

    /// <summary>
    /// The relative scroll position: 0 at the start, 1 at the end.
    /// </summary>
    public static Vector2 CurrentPosition(UIScrollView sv)
    {
        return sv.dragAmount;
    }
}
