using UIFramework;

/// <summary>
/// A card a reward gave (UIGetCardDatMgr.GetNext); OK closes it and shows the next card.
/// </summary>
public class UIGetCardPanel : UIBasePanel
{
    private UIBagItem card;

    protected override void InitPanelProperty()
    {
        m_PanelProperty.bgMode = UIPanelBgMode.NotTransparentBg_NotEvent;
        m_PanelProperty.panelType = UIPanelType.Dialog;
    }

    protected override void OnBindPanelElements()
    {
        card = new UIBagItem(transform.FindChildGO("Card"));
    }

    protected override void AddDelegate()
    {
        MyEventListener.Get(transform.FindChildGO("BtnOK")).onClick = g =>
        {
            Hide();
            PureSingleton<UIGetCardDatMgr>.instance.GetNext();
        };
    }

    public override void InitData(object par)
    {
        card.UpdateCard((int)par);
    }
}
