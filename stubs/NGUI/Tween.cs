// Stand-in for NGUI's tweens: UITweener moves a factor over its duration each frame while enabled; TweenRotation turns the object.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Style
    {
        Once,
        Loop,
        PingPong
    }

    public Style style = Style.Loop;
    public float duration = 1f;

    private float m_Factor;
    private float m_Direction = 1f;

    // Plays while enabled on an active object; a Once tween disables itself at the end.
    public bool isPlaying
    {
        get { return enabled && gameObject.activeInHierarchy; }
    }

    public void ResetToBeginning()
    {
        m_Factor = m_Direction < 0f ? 1f : 0f;
        OnUpdate(m_Factor);
    }

    // Enables the tween and plays it forward from the start.
    public void PlayForward()
    {
        m_Direction = 1f;
        m_Factor = 0f;
        enabled = true;
    }

    protected virtual void Update()
    {
        float delta = duration > 0f ? Time.deltaTime / duration : 1f;
        m_Factor += delta * m_Direction;
        if (style == Style.Loop && m_Factor > 1f)
        {
            m_Factor -= Mathf.FloorToInt(m_Factor);
        }
        else if (style == Style.PingPong && (m_Factor > 1f || m_Factor < 0f))
        {
            m_Factor = m_Factor > 1f ? 2f - m_Factor : -m_Factor;
            m_Direction = -m_Direction;
        }
        else if (style == Style.Once && (m_Direction > 0f ? m_Factor >= 1f : m_Factor <= 0f))
        {
            m_Factor = Mathf.Clamp01(m_Factor);
            OnUpdate(m_Factor);
            enabled = false;
            return;
        }
        OnUpdate(m_Factor);
    }

    protected abstract void OnUpdate(float factor);
}

public class TweenRotation : UITweener
{
    public Vector3 from = Vector3.zero;
    public Vector3 to = Vector3.zero;

    // With from and to left equal, the stand-in turns a full circle (to (0, 0, -360)).
    protected override void OnUpdate(float factor)
    {
        Vector3 end = from == to ? new Vector3(0f, 0f, -360f) : to;
        transform.localEulerAngles = Vector3.Lerp(from, end, factor);
    }
}
