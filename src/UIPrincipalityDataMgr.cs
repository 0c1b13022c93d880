using System.Collections.Generic;

/// <summary>
/// The country as the server sent it: the player's country, the big map and the attack team.
/// </summary>
public class UIPrincipalityDataMgr : PureSingleton<UIPrincipalityDataMgr>
{
    public UIPrincipalityNetVo.CountryVo country = new UIPrincipalityNetVo.CountryVo();
    public BigMapData BigMapData = new BigMapData();
    public List<UIPrincipalityNetVo.TeamVo> attTeam = new List<UIPrincipalityNetVo.TeamVo>();

    public UIPrincipalityNetVo.CityVo GetCity(int cityId)
    {
        return BigMapData.cityList.Find(a => a.cityId == cityId);
    }

    /// <summary>
    /// Replaces the city of the same id, or adds it.
    /// </summary>
    public void SetCity(UIPrincipalityNetVo.CityVo vo)
    {
        int i = BigMapData.cityList.FindIndex(a => a.cityId == vo.cityId);
        if (i < 0)
        {
            BigMapData.cityList.Add(vo);
        }
        else
        {
            BigMapData.cityList[i] = vo;
        }
    }
}
