/*
 * Each time it shows, it reads the country kept in UIPrincipalityDataMgr and copies the name,
 * king, level and city count to four labels. RefreshInfo can also be called while the panel is
 * shown, to redraw from the current data.
 */
using UIFramework;

/// <summary>
/// The player's country: its name, king, level and number of cities.
/// </summary>
public class UIPrincipalityInforPanel : UIBasePanel
{
    UILabel labelName;
    UILabel labelKing;
    UILabel labelLevel;
    UILabel labelCityNum;

    protected override void InitPanelProperty()
    {
        // The bgMode name ends in "_Event", so Bind adds a Bg collider whose click hides the panel
        // through BgClickEvent.
        m_PanelProperty.bgMode = UIPanelBgMode.TransparentBg_Event;
        m_PanelProperty.panelType = UIPanelType.Secondary;
    }

    protected override void OnBindPanelElements()
    {
        labelName = transform.FindChildComponent<UILabel>("LabelName");
        labelKing = transform.FindChildComponent<UILabel>("LabelKing");
        labelLevel = transform.FindChildComponent<UILabel>("LabelLevel");
        labelCityNum = transform.FindChildComponent<UILabel>("LabelCityNum");
    }

    protected override void OnShowPanel()
    {
        RefreshInfo();
    }

    public void RefreshInfo()
    {
        UIPrincipalityNetVo.CountryVo vo = PureSingleton<UIPrincipalityDataMgr>.instance.country;
        labelName.text = vo.name;
        labelKing.text = vo.king;
        labelLevel.text = vo.level.ToString();
        labelCityNum.text = vo.cityNum.ToString();
    }
}
