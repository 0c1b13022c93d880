using System.Collections.Generic;
using UIFramework;
using UnityEngine;

/// <summary>
/// The big map: the cities in view on a map that drags as one, the chosen city's menu, the city
/// the player defends, and the look-team, attack and garrison-reward buttons. Showing it enters
/// the map; the end of a drag asks for the cities in view.
/// </summary>
public class UIMaxMapPanel : UIBasePanel
{
    public UIEventListener.VoidDelegate OnLookTeam;
    public UIEventListener.VoidDelegate OnAttack;
    public UIEventListener.VoidDelegate OnGetReward;
    public UIMapMenuView mapMenuView;

    GameObject map;
    GameObject cityPrefab;
    List<UIMapCityItem> cityItems = new List<UIMapCityItem>();
    UILabel labelDefen;
    int choseCityId;

    protected override void InitPanelProperty()
    {
        m_PanelProperty.bgMode = UIPanelBgMode.NotTransparentBg_NotEvent;
        m_PanelProperty.panelType = UIPanelType.First;
    }

    protected override void OnBindPanelElements()
    {
        map = transform.FindChildGO("Map");
        cityPrefab = AssetMgr.LoadUIPrefab("UI_Principality/PART_City");
        mapMenuView = new UIMapMenuView(transform.FindChildGO("Menu"));
        labelDefen = transform.FindChildComponent<UILabel>("LabelDefen");
        MyEventListener.Get(map).onDrag = (g, delta) => MessageCenter.PostMessage(EMessage.Country_MapOnDrag, g, delta);
        MyEventListener.Get(map).onDragEnd = g => MessageCenter.PostMessage(EMessage.Country_MapOnDragOver, g);
    }

    protected override void AddDelegate()
    {
        MyEventListener.Get(transform.FindChildGO("BtnLookTeam")).onClick = OnLookTeam;
        MyEventListener.Get(transform.FindChildGO("BtnAttack")).onClick = OnAttack;
        MyEventListener.Get(transform.FindChildGO("BtnReward")).onClick = OnGetReward;
    }

    protected override void OnShowPanel()
    {
        UIPrincipalityRequest.EnterBigMap();
    }

    /// <summary>
    /// Shows the given cities; items are reused and those past the list are hidden. A chosen city
    /// no longer in the list is no longer chosen, and its menu closes.
    /// </summary>
    public void OnDragMap(List<UIPrincipalityNetVo.CityVo> list)
    {
        if (!list.Exists(c => c.cityId == choseCityId))
        {
            choseCityId = 0;
            mapMenuView.HideView();
        }
        for (int i = 0; i < list.Count; i++)
        {
            if (i == cityItems.Count)
            {
                cityItems.Add(new UIMapCityItem(GameObjectUtil.AddChild(map, cityPrefab)));
            }
            cityItems[i].UpdateItem(list[i]);
            cityItems[i].SetChosen(list[i].cityId == choseCityId);
        }
        for (int i = list.Count; i < cityItems.Count; i++)
        {
            cityItems[i].go.SetActive(false);
        }
    }

    public void ChoseCity(UIPrincipalityNetVo.CityVo vo, bool isChosen)
    {
        choseCityId = isChosen ? vo.cityId : 0;
        cityItems.ForEach(a => a.SetChosen(a.vo.cityId == choseCityId));
    }

    public void MapOnDrag(GameObject go, Vector2 delta)
    {
        map.transform.localPosition += (Vector3)delta;
    }

    /// <summary>
    /// The point in view is the map point under the panel's centre.
    /// </summary>
    public void MapDragOver(GameObject go)
    {
        Vector3 pos = map.transform.localPosition;
        UIPrincipalityRequest.DragMap(-(int)pos.x, -(int)pos.y);
    }

    /// <summary>
    /// A city created, attacked, garrisoned, withdrawn from or destroyed: the map's cities are
    /// drawn again from the data.
    /// </summary>
    public void OnCreateCity(UIPrincipalityNetVo.CityVo vo)
    {
        OnDragMap(PureSingleton<UIPrincipalityDataMgr>.instance.BigMapData.cityList);
    }

    public void OnCityChange(UIPrincipalityNetVo.CityVo vo)
    {
        UIMapCityItem item = cityItems.Find(a => a.go.activeSelf && a.vo.cityId == vo.cityId);
        if (item != null)
        {
            item.UpdateItem(vo);
        }
    }

    public void RefreshMyState()
    {
        labelDefen.text = PureSingleton<UIPrincipalityDataMgr>.instance.BigMapData.defenCity.ToString();
    }
}
