/*
 * Fills a bag list view from the reward passed as the panel's one data argument. Its background is
 * opaque and takes no clicks, so the panel hides through OK, or through a BtnClose child if the
 * prefab has one.
 */
using UIFramework;
using UnityEngine;

/// <summary>
/// Shows what a reward gives (UIGetItemMgr.OpenView); OK closes it.
/// </summary>
public class UIGetItemPanel : UIBasePanel
{
    private UIBagListView list;

    protected override void InitPanelProperty()
    {
        m_PanelProperty.bgMode = UIPanelBgMode.NotTransparentBg_NotEvent;
        m_PanelProperty.panelType = UIPanelType.Dialog;
    }

    protected override void OnBindPanelElements()
    {
        list = new UIBagListView(this, gameObject);
    }

    protected override void AddDelegate()
    {
        MyEventListener.Get(transform.FindChildGO("BtnOK")).onClick = g => Hide();
    }

    public override void InitData(object par)
    {
        // The data must be a RewardResultVo, or the cast throws InvalidCastException.
        list.UpdateGoods(((RewardResultVo)par).items);
    }
}
