using UnityEngine;

/// <summary>
/// Grays a button out or gives it back its colours; a gray button still takes clicks.
/// </summary>
public static class ColorUtil
{
    public static void Gray(GameObject go, bool withChildren)
    {
        SetColor(go, withChildren, Color.gray);
    }

    public static void Colour(GameObject go)
    {
        SetColor(go, true, Color.white);
    }

    private static void SetColor(GameObject go, bool withChildren, Color color)
    {
        UIWidget[] widgets = withChildren ? go.GetComponentsInChildren<UIWidget>(true) : go.GetComponents<UIWidget>();
        foreach (UIWidget widget in widgets)
        {
            widget.color = color;
        }
    }
}
