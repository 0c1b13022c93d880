/*
 * Keeps the city id given to InitData. On each show, and each time BuildRefreshPanel is called, it
 * reads that city from UIPrincipalityDataMgr and writes its name, country id and level.
 */
using UIFramework;

/// <summary>
/// A city's data, opened with the city's id; redrawn from the big map's data after a build.
/// </summary>
public class UICityInfoPanel : UIBasePanel
{
    int cityId;
    UILabel labelName;
    UILabel labelCountry;
    UILabel labelLevel;

    protected override void InitPanelProperty()
    {
        m_PanelProperty.bgMode = UIPanelBgMode.TransparentBg_Event;
        m_PanelProperty.panelType = UIPanelType.Secondary;
    }

    protected override void OnBindPanelElements()
    {
        labelName = transform.FindChildComponent<UILabel>("LabelName");
        labelCountry = transform.FindChildComponent<UILabel>("LabelCountry");
        labelLevel = transform.FindChildComponent<UILabel>("LabelLevel");
    }

    public override void InitData(object par)
    {
        // The argument must be a boxed int. The id is kept so later refreshes read the same city.
        cityId = (int)par;
    }

    protected override void OnShowPanel()
    {
        BuildRefreshPanel();
    }

    public void BuildRefreshPanel()
    {
        UIPrincipalityNetVo.CityVo vo = PureSingleton<UIPrincipalityDataMgr>.instance.GetCity(cityId);
        labelName.text = vo.name;
        labelCountry.text = vo.countryId.ToString();
        labelLevel.text = vo.level.ToString();
    }
}
