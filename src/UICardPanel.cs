/*
 * views and modules are parallel arrays indexed by UICardMessageTap, so the enum order, both
 * arrays and the child names under Taps must match. On show the panel updates the lock icons and
 * reopens the last chosen tab, since tap keeps its value between shows. It then redraws every view
 * from the card in UICardDataMgr, which InitData stores there.
 */
using UIFramework;
using UnityEngine;

/// <summary>
/// The card detail: the info view on top and a tab for each view (UICardMessageTap); a tab opens
/// at its module's level (ModuleOpenCfg).
/// </summary>
public class UICardPanel : UIBasePanel
{
    public UIEventListener.VoidDelegate OnDecompose;
    public UIEventListener.VoidDelegate OnChangeName;
    public CardVo card;
    public UICardInfoView infoView;
    // Indexed by UICardMessageTap: Upgrade, Data, Equip, Skill, Crystal.
    private UICardBaseView[] views;
    /// <summary>
    /// Gives the module to check for each tab, in the same order as views. A tab responds only
    /// while its module's flag is Open.
    /// </summary>
    private static readonly ModuleType[] modules = { ModuleType.Card, ModuleType.Card_Feed, ModuleType.Card_Equip, ModuleType.Card_Skill, ModuleType.Crystal };
    private UICardMessageTap tap;

    protected override void InitPanelProperty()
    {
        m_PanelProperty.bgMode = UIPanelBgMode.NotTransparentBg_NotEvent;
        m_PanelProperty.panelType = UIPanelType.Secondary;
    }

    protected override void OnBindPanelElements()
    {
        infoView = new UICardInfoView(transform.FindChildGO("Info"));
        views = new UICardBaseView[]
        {
            new UICardUpgradeView(transform.FindChildGO("Upgrade"), this),
            new UICardDataView(transform.FindChildGO("Data")),
            new UICardEquipView(transform.FindChildGO("Equip")),
            new UICardSkillView(transform.FindChildGO("Skill")),
            new UICardCrystalView(transform.FindChildGO("Crystal")),
        };
    }

    protected override void AddDelegate()
    {
        MyEventListener.Get(transform.FindChildGO("Info/BtnDecompose")).onClick = OnDecompose;
        MyEventListener.Get(transform.FindChildGO("Info/StarsAndName/BtnName")).onClick = OnChangeName;
        for (int i = 0; i < views.Length; i++)
        {
            // t is a new local on each pass, so each closure keeps its own tab.
            UICardMessageTap t = (UICardMessageTap)i;
            MyEventListener.Get(transform.FindChildGO("Taps/" + t)).onClick = g =>
            {
                if (ModuleOpenCfgHelper.instance.CheackOpenFlag(modules[(int)t]) == OpenFlag.Open)
                {
                    ShowTap(t);
                }
            };
        }
    }

    public override void InitData(object par)
    {
        card = (CardVo)par;
        UICardDataMgr.instance.card = card;
    }

    protected override void OnShowPanel()
    {
        SetAllLock();
        ShowTap(tap);
        RefreshPanel();
    }

    public void RefreshPanel()
    {
        // The card is read back from UICardDataMgr, not the field, so a card stored there after
        // InitData is the one shown.
        card = UICardDataMgr.instance.card;
        infoView.UpdateView(card);
        infoView.UpdateEquip();
        foreach (UICardBaseView view in views)
        {
            view.UpdateView(card);
        }
    }

    public void RefreshEquip()
    {
        infoView.UpdateEquip();
        // Only the equip view is redrawn, with the card field as last set.
        views[(int)UICardMessageTap.Equip].UpdateView(card);
    }

    public void SetAllLock()
    {
        for (int i = 0; i < views.Length; i++)
        {
            // Child paths look like Taps/Equip/Lock. The lock shows for any flag other than Open.
            transform.FindChildGO("Taps/" + (UICardMessageTap)i + "/Lock").SetActive(ModuleOpenCfgHelper.instance.CheackOpenFlag(modules[i]) != OpenFlag.Open);
        }
    }

    private void ShowTap(UICardMessageTap t)
    {
        tap = t;
        for (int i = 0; i < views.Length; i++)
        {
            // Only the chosen view stays active; the others are hidden, not destroyed.
            views[i].go.SetActive(i == (int)t);
        }
    }
}
