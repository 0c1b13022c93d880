// Stand-in for NGUI's widgets and containers (labels, sprites, textures, inputs, sliders, grids): they hold what the game sets; nothing is drawn.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
}

public class UIWidget : UIRect
{
    public float alpha = 1f;
    public Color color = Color.white;
    public int width = 100;
    public int height = 100;
    public int depth;

    // No colliders are sized in the stand-in.
    public void ResizeCollider()
    {
    }
}

public abstract class UIBasicSprite : UIWidget
{
    public float fillAmount = 1f;
}

public class UISprite : UIBasicSprite
{
    public string spriteName;
}

public class UITexture : UIBasicSprite
{
    public Texture mainTexture;
}

public class UILabel : UIWidget
{
    private string m_Text = string.Empty;

    public string text
    {
        get { return m_Text; }
        set { m_Text = value ?? string.Empty; }
    }
}

public class UIInput : MonoBehaviour
{
    private string m_Value = string.Empty;

    public string value
    {
        get { return m_Value; }
        set { m_Value = value ?? string.Empty; }
    }
}

public class UIWidgetContainer : MonoBehaviour
{
}

public class UIProgressBar : UIWidgetContainer
{
    private float m_Value = 1f;

    // Kept within 0..1, like NGUI.
    public float value
    {
        get { return m_Value; }
        set { m_Value = Mathf.Clamp01(value); }
    }
}

public class UISlider : UIProgressBar
{
}

public class UIGrid : UIWidgetContainer
{
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    // Items per row; 0 puts every item in one row.
    public int maxPerLine;
    public bool hideInactive = true;
    public bool repositionNow;

    // Children in order: column i % maxPerLine, row i / maxPerLine.
    public void Reposition()
    {
        int i = 0;
        foreach (Transform child in transform)
        {
            if (hideInactive && !child.gameObject.activeSelf)
            {
                continue;
            }
            int column = maxPerLine > 0 ? i % maxPerLine : i;
            int row = maxPerLine > 0 ? i / maxPerLine : 0;
            child.localPosition = new Vector3(column * cellWidth, -row * cellHeight, 0f);
            i++;
        }
    }

    protected virtual void Start()
    {
        Reposition();
    }

    protected virtual void Update()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }
}
