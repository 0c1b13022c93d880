/*
 * Scene-loading variant of the loading panel: after the base binding, it looks up the tip label
 * again and repeats the config-dependent tip setup, which draws a second random tip.
 */
using UIFramework;
using UnityEngine;

public class UiLoadingScenePanel : UiLoadingPanel
{
    protected override void OnBindPanelElements()
    {
        base.OnBindPanelElements();
        labelTip = this.transform.Find("Anchor/LabelTips").GetComponent<UILabel>();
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
}
