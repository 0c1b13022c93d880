/*
 * Looks up the city type's config and shows the slot, the type's name and the diamond and honor
 * costs. The costs go into public fields for the OnCreate handler.
 */
using UIFramework;

/// <summary>
/// Founding a city: the chosen slot, the kind of city and what it costs. Opened with the slot
/// index and the city type.
/// </summary>
public class UICreateCityPanel : UIBasePanel
{
    public UIEventListener.VoidDelegate OnCreate;
    public int index;
    public int type;
    public int NeedDomain;
    public int NeedHonnr;

    UILabel labelIndex;
    UILabel labelType;
    UILabel labelDiamond;
    UILabel labelHonor;

    protected override void InitPanelProperty()
    {
        m_PanelProperty.bgMode = UIPanelBgMode.TransparentBg_Event;
        m_PanelProperty.panelType = UIPanelType.Secondary;
    }

    protected override void OnBindPanelElements()
    {
        labelIndex = transform.FindChildComponent<UILabel>("LabelIndex");
        labelType = transform.FindChildComponent<UILabel>("LabelType");
        labelDiamond = transform.FindChildComponent<UILabel>("LabelDiamond");
        labelHonor = transform.FindChildComponent<UILabel>("LabelHonor");
    }

    protected override void AddDelegate()
    {
        MyEventListener.Get(transform.FindChildGO("BtnCreate")).onClick = OnCreate;
    }

    /// <summary>
    /// par is the slot index and par2 the city type. type is set first because RefreshPanel reads
    /// it to find the config.
    /// </summary>
    public override void InitData(object par, object par2)
    {
        type = (int)par2;
        RefreshPanel((int)par);
    }

    /// <summary>
    /// Can be called again with another slot. It keeps the current type and reads the costs from
    /// its config again.
    /// </summary>
    public void RefreshPanel(int index)
    {
        this.index = index;
        CityCfg cfg = CityCfgHelper.instance.GetCfg(type);
        NeedDomain = cfg.diamond;
        NeedHonnr = cfg.honor;
        labelIndex.text = index.ToString();
        labelType.text = cfg.name;
        labelDiamond.text = NeedDomain.ToString();
        labelHonor.text = NeedHonnr.ToString();
    }
}
