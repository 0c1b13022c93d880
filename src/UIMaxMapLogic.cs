/*
 * Connects the big-map panel to its requests and to the map messages. The team, attack and reward
 * callbacks each send one request, and attack first records the target country and city on the
 * country battle data manager. AddObserver registers the map drag, menu, selection and city-change
 * handlers. RemoveObserver must mirror it call for call, with the same message and type arguments.
 */
using System.Collections.Generic;
using UIFramework;
using UnityEngine;

public class UIMaxMapLogic : UIBaseLogic<UIMaxMapPanel>
{
    protected override void InitPanel()
    {
        panel.OnLookTeam = g =>
        {
            UIPrincipalityRequest.CheckRanks();
        };

        panel.OnAttack = g =>
        {
            // Finds the city whose cityId equals the player's defenCity; List.Find returns the
            // first match, or null when none matches.
            var city = PureSingleton<UIPrincipalityDataMgr>.instance.BigMapData.cityList.Find(
                a => a.cityId == PureSingleton<UIPrincipalityDataMgr>.instance.BigMapData.defenCity);
            // These are stored before the Attack request goes out, so the battle data already
            // holds the target country and city when the request is sent.
            PureSingleton<battle.CountryBattleDataMgr>.instance.AttackCountry = city.countryId;
            PureSingleton<battle.CountryBattleDataMgr>.instance.AttackCityId = city.cityId;
            battle.CountryBattleRequest.Attack(PureSingleton<UIPrincipalityDataMgr>.instance.BigMapData.defenCity);
        };

        panel.OnGetReward = g =>
        {
            UIPrincipalityRequest.GetGarrisonReward();
        };

        panel.AddObserver = delegate
        {
            MessageCenter.AddMessage<List<UIPrincipalityNetVo.CityVo>>(EMessage.Country_OnDragMap, panel.OnDragMap);
            // The handler is bound to the mapMenuView present now. Removal names panel.mapMenuView
            // again, so that field must not be replaced while observed, or the removal would
            // target another instance.
            MessageCenter.AddMessage<UIPrincipalityNetVo.CityVo>(EMessage.Country_OpenMenu, panel.mapMenuView.UpdateView);
            MessageCenter.AddMessage<UIPrincipalityNetVo.CityVo, bool>(EMessage.City_Chose_Change, panel.ChoseCity);

            MessageCenter.AddMessage<GameObject, Vector2>(EMessage.Country_MapOnDrag, panel.MapOnDrag);
            MessageCenter.AddMessage<GameObject>(EMessage.Country_MapOnDragOver, panel.MapDragOver);
            MessageCenter.AddMessage<UIPrincipalityNetVo.CityVo>(EMessage.Country_OnCreateCity, panel.OnCreateCity);
            MessageCenter.AddMessage<UIPrincipalityNetVo.CityVo>(EMessage.Country_OnCityChange, panel.OnCityChange);
            // The attack, withdraw, garrison and destroy messages reuse OnCreateCity, so all five
            // city updates share one refresh path for a single CityVo.
            MessageCenter.AddMessage<UIPrincipalityNetVo.CityVo>(EMessage.Country_OnAttack, panel.OnCreateCity);
            MessageCenter.AddMessage<UIPrincipalityNetVo.CityVo>(EMessage.Country_OnWithDraw, panel.OnCreateCity);
            MessageCenter.AddMessage<UIPrincipalityNetVo.CityVo>(EMessage.Country_OnGarrison, panel.OnCreateCity);
            MessageCenter.AddMessage<UIPrincipalityNetVo.CityVo>(EMessage.Country_OnDestory, panel.OnCreateCity);
            MessageCenter.AddMessage(EMessage.Refresh_My_State, panel.RefreshMyState);
            // A change of the defended city refreshes the same state display as Refresh_My_State.
            MessageCenter.AddMessage(EMessage.Player_DeFenCity_Change, panel.RefreshMyState);
        };

        panel.RemoveObserver = delegate
        {
            MessageCenter.RemoveMessage<List<UIPrincipalityNetVo.CityVo>>(EMessage.Country_OnDragMap, panel.OnDragMap);
            MessageCenter.RemoveMessage<UIPrincipalityNetVo.CityVo>(EMessage.Country_OpenMenu, panel.mapMenuView.UpdateView);

            MessageCenter.RemoveMessage<UIPrincipalityNetVo.CityVo, bool>(EMessage.City_Chose_Change, panel.ChoseCity);
            MessageCenter.RemoveMessage<GameObject, Vector2>(EMessage.Country_MapOnDrag, panel.MapOnDrag);
            MessageCenter.RemoveMessage<GameObject>(EMessage.Country_MapOnDragOver, panel.MapDragOver);
            MessageCenter.RemoveMessage<UIPrincipalityNetVo.CityVo>(EMessage.Country_OnCreateCity, panel.OnCreateCity);
            MessageCenter.RemoveMessage<UIPrincipalityNetVo.CityVo>(EMessage.Country_OnCityChange, panel.OnCityChange);
            MessageCenter.RemoveMessage<UIPrincipalityNetVo.CityVo>(EMessage.Country_OnAttack, panel.OnCreateCity);
            MessageCenter.RemoveMessage<UIPrincipalityNetVo.CityVo>(EMessage.Country_OnWithDraw, panel.OnCreateCity);
            MessageCenter.RemoveMessage<UIPrincipalityNetVo.CityVo>(EMessage.Country_OnGarrison, panel.OnCreateCity);
            MessageCenter.RemoveMessage<UIPrincipalityNetVo.CityVo>(EMessage.Country_OnDestory, panel.OnCreateCity);
            MessageCenter.RemoveMessage(EMessage.Refresh_My_State, panel.RefreshMyState);
            MessageCenter.RemoveMessage(EMessage.Player_DeFenCity_Change, panel.RefreshMyState);
        };
    }
}
