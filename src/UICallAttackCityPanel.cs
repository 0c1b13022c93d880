/*
 * Shows the country, slot and city ids it is opened with as plain numbers and keeps them in public
 * fields for the OnCallAttack handler to read. The panel sends nothing itself.
 */
using UIFramework;

/// <summary>
/// Calling an attack on a city: opened with its country, its slot and its id.
/// </summary>
public class UICallAttackCityPanel : UIBasePanel
{
    public UIEventListener.VoidDelegate OnCallAttack;
    public int countryId;
    public int index;
    public int cityId;

    UILabel labelCountry;
    UILabel labelIndex;
    UILabel labelCity;

    protected override void InitPanelProperty()
    {
        m_PanelProperty.bgMode = UIPanelBgMode.TransparentBg_Event;
        m_PanelProperty.panelType = UIPanelType.Secondary;
    }

    protected override void OnBindPanelElements()
    {
        labelCountry = transform.FindChildComponent<UILabel>("LabelCountry");
        labelIndex = transform.FindChildComponent<UILabel>("LabelIndex");
        labelCity = transform.FindChildComponent<UILabel>("LabelCity");
    }

    protected override void AddDelegate()
    {
        // The delegate is copied onto the button when this runs, so OnCallAttack must already be
        // set by then.
        MyEventListener.Get(transform.FindChildGO("BtnCall")).onClick = OnCallAttack;
    }

    /// <summary>
    /// Arguments come in the order country, slot, city and must be boxed ints, or the casts throw.
    /// </summary>
    public override void InitData(object par, object par2, object par3)
    {
        countryId = (int)par;
        index = (int)par2;
        cityId = (int)par3;
        labelCountry.text = countryId.ToString();
        labelIndex.text = index.ToString();
        labelCity.text = cityId.ToString();
    }
}
