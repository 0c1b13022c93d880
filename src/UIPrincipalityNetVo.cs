using System.Collections.Generic;

/// <summary>
/// The country module's data: cities, the country, the attack team, and the answer they come in.
/// </summary>
public class UIPrincipalityNetVo
{
    public class CityVo
    {
        public int cityId;
        public int countryId;
        public int index;
        public int type;
        public string name;
        public int level;
        public int state;
        public int x;
        public int y;
    }

    public class CountryVo
    {
        public int countryId;
        public string name;
        public string king;
        public int level;
        public int cityNum;
    }

    public class TeamVo
    {
        public string name;
        public int level;
    }

    /// <summary>
    /// Every answer and push of the module: each carries the fields of its own kind.
    /// </summary>
    public class CountrySVo : CommonResult
    {
        public CountryVo country;
        public BigMapData bigMapData;
        public List<CityVo> cityList;
        public CityVo city;
        public int cityId;
        public bool isDestroy;
        public List<TeamVo> teamList;
        public RewardResultVo reward;
    }
}
