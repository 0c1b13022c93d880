using UIFramework;
using UnityEngine;

/// <summary>
/// Base of every panel's logic. The first Show creates the panel from its prefab under UIRoot;
/// each Show hands the data to the panel's InitData of that many arguments.
/// </summary>
public abstract class UIBaseLogic<T> : ILogicBase where T : UIBasePanel
{
    protected T panel;

    public bool IsShow { get; private set; }

    protected abstract void InitPanel();

    public virtual void Show(EPanelID mPanelId, object[] mData = null)
    {
        if (!panel)
        {
            GameObject go = UIManager.Instance.CreatePanelObject(mPanelId);
            panel = go.GetComponent<T>();
            panel.Bind(mPanelId);
            InitPanel();
            panel.BindDelegate();
        }
        bool wasShown = IsShow;
        IsShow = true;
        panel.ShowPanel(mData, !wasShown);
    }

    public virtual void Hide()
    {
        if (!IsShow)
        {
            return;
        }
        IsShow = false;
        panel.HidePanel();
    }

    public virtual void Destroy()
    {
        Hide();
        if (panel)
        {
            Object.Destroy(panel.gameObject);
        }
        panel = null;
    }
}
