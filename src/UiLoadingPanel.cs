/*
 * Shows loading progress with a label, a slider, and a random tip that appears only once config
 * tables have been read. The panel's object is kept across scene loads.
 */
using UIFramework;
using UnityEngine;
using System;

public class UiLoadingPanel : UIBasePanel
{
    private UILabel LabelProgress;
    private UISlider ProgressBar;

    public UILabel labelTip;

    public GameObject Achor;

    protected override void InitPanelProperty()
    {
        m_PanelProperty.panelType = UIPanelType.Waiting;
        m_PanelProperty.bgMode = UIPanelBgMode.TransparentBg_NotEvent;
    }

    protected override void OnBindPanelElements()
    {
        // Kept across scene loads so the loading view stays up while the scene changes.
        UnityEngine.Object.DontDestroyOnLoad(gameObject);
        LabelProgress = this.transform.Find("LabelProgress").GetComponent<UILabel>();
        ProgressBar = this.transform.Find("Progress Bar").GetComponent<UISlider>();

        Achor = this.transform.FindChildGO("Anchor");
        labelTip = this.transform.Find("Anchor/LabelTips").GetComponent<UILabel>();
        // Tips come from config, so the tip area is hidden until configs are read.
        if (PureSingleton<ConfigMgr>.instance.isRead)
        {
            Achor.SetActive(true);
            labelTip.text = BaseCfgHelper<TipsCfgHelper, TipsCfg>.instance.GetRandom();
        }
        else
        {
            Achor.SetActive(false);
        }
    }

    public void SetValue(float v, string description)
    {
        // Clamps to the 0..1 range; e.g. 1.3 shows a full bar and -0.2 an empty one.
        v = Mathf.Max(0, Mathf.Min(1, v));
        // The bracketed hex prefix is an NGUI colour tag applied to the description.
        LabelProgress.text = "[ffff00]" + description;
        ProgressBar.value = v;
    }
}
