/*
 * Wraps one city prefab instance. The constructor finds its labels and the Chose marker, and wires
 * a click that posts City_Chose_Change with true and then Country_OpenMenu. Both messages carry
 * the item's current vo, read at click time, so UpdateItem must run before any click. UpdateItem
 * also reactivates the object and moves it to the city's map point.
 */
using UnityEngine;

/// <summary>
/// One city on the big map, placed at its map point; a click chooses it and opens its menu.
/// </summary>
public class UIMapCityItem
{
    internal GameObject go;
    public UIPrincipalityNetVo.CityVo vo;

    UILabel labelName;
    UILabel labelCountry;
    UILabel labelState;
    GameObject chose;

    public UIMapCityItem(GameObject go)
    {
        this.go = go;
        labelName = go.FindChildComponent<UILabel>("LabelName");
        labelCountry = go.FindChildComponent<UILabel>("LabelCountry");
        labelState = go.FindChildComponent<UILabel>("LabelState");
        chose = go.transform.FindChildGO("Chose");
        MyEventListener.Get(go).onClick = g =>
        {
            MessageCenter.PostMessage(EMessage.City_Chose_Change, vo, true);
            MessageCenter.PostMessage(EMessage.Country_OpenMenu, vo);
        };
    }

    public void UpdateItem(UIPrincipalityNetVo.CityVo vo)
    {
        this.vo = vo;
        go.SetActive(true);
        // Map coordinates are used directly as the local position under the map; a city at (120,
        // -40) sits 120 right and 40 down of the map's origin.
        go.transform.localPosition = new Vector3(vo.x, vo.y, 0);
        labelName.text = vo.name;
        // Shows the country as its raw ID number.
        labelCountry.text = vo.countryId.ToString();
        // Looks up a language key built from the state number; for example, state 2 reads
        // "city_state_2".
        labelState.text = Language.text("city_state_" + vo.state);
    }

    public void SetChosen(bool isChosen)
    {
        chose.SetActive(isChosen);
    }
}
