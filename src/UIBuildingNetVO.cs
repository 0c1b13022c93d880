/*
 * Data shapes for building-upgrade messages: two carry only a building type, one extends
 * CommonResult with an upgrade finish timestamp, one reports the new level and limits, and one
 * holds a list of map ids.
 */
using System.Collections.Generic;

public class UIBuildingNetvo
{
    public class BuildingUpgradeCVo
    {
        public BuildingType type;
    }

    public class UpgradeNowCVo
    {
        public BuildingType type;
    }
    public class BuildingUpgradeSVo : CommonResult
    {
        public BuildingType type;
        /// <summary>
        /// 升级结束时间戳
        /// </summary>
        public long finishTime;
    }
    public class UpgradeFinishSVo
    {
        public BuildingType type;
        public int level;
        public int currPackageLimit;
        public int currRoleLimit;
    }

    public class PushCityMapSVo
    {
        public List<int> mapList = new List<int>();
    }
}
