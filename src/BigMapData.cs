using System.Collections.Generic;

/// <summary>
/// The big map: the cities in view and the city the player defends.
/// </summary>
public class BigMapData
{
    public List<UIPrincipalityNetVo.CityVo> cityList = new List<UIPrincipalityNetVo.CityVo>();
    public int defenCity;
}
