/*
 * Holds the rename type and the input for its logic to read on OK. The cost label is filled once
 * when the elements are bound, so a later change to the cost rule is not shown.
 */
using UIFramework;

/// <summary>
/// The rename screen (ChanegePlayerName): a name input and OK; opened with its UIChangeNameType.
/// </summary>
public class UIChangeNamePanel : UIBasePanel
{
    public UIEventListener.VoidDelegate OnOK;
    public UIChangeNameType type;
    public UIInput input;

    protected override void InitPanelProperty()
    {
        m_PanelProperty.bgMode = UIPanelBgMode.TransparentBg_Event;
        m_PanelProperty.panelType = UIPanelType.Dialog;
    }

    protected override void OnBindPanelElements()
    {
        input = transform.FindChildComponent<UIInput>("Input");
        transform.FindChildComponent<UILabel>("Cost").text = Language.text("ui_card_rename_cost", WorldRule.card_change_name_cost);
    }

    protected override void AddDelegate()
    {
        MyEventListener.Get(transform.FindChildGO("BtnOK")).onClick = OnOK;
    }

    public override void InitData(object par)
    {
        type = (UIChangeNameType)par;
        // Each open starts with an empty input, so the last name typed is not kept.
        input.value = string.Empty;
    }
}
