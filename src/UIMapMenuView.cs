/*
 * Stores the city a menu was last updated for and posts Open_View messages from its fields.
 * BtnInfo opens CityInfo with the city ID. BtnCallAttack opens CallAttackCity with country ID,
 * index and city ID, in that order. Close hides the menu and posts City_Chose_Change with false to
 * unchoose that city.
 */
using UIFramework;
using UnityEngine;

/// <summary>
/// The chosen city's menu on the big map: its information and the call to attack it.
/// </summary>
public class UIMapMenuView : UIBaseView
{
    UIPrincipalityNetVo.CityVo vo;
    UILabel labelName;

    public UIMapMenuView(GameObject go) : base(go)
    {
        labelName = go.FindChildComponent<UILabel>("LabelName");
        // vo is read at click time, so UpdateView must have run before any button is used.
        MyEventListener.Get(go.transform.FindChildGO("BtnInfo")).onClick = g => MessageCenter.PostMessage(EMessage.Open_View, EPanelID.CityInfo, vo.cityId);
        MyEventListener.Get(go.transform.FindChildGO("BtnCallAttack")).onClick = g => MessageCenter.PostMessage(EMessage.Open_View, EPanelID.CallAttackCity, vo.countryId, vo.index, vo.cityId);
        MyEventListener.Get(go.transform.FindChildGO("BtnClose")).onClick = g =>
        {
            HideView();
            MessageCenter.PostMessage(EMessage.City_Chose_Change, vo, false);
        };
    }

    public void UpdateView(UIPrincipalityNetVo.CityVo vo)
    {
        this.vo = vo;
        labelName.text = vo.name;
        ShowView();
    }
}
