/// <summary>
/// Building data, starting empty and replaced whole by the building-info answer.
/// </summary>
public class UIMainCityDataMgr : PureSingleton<UIMainCityDataMgr>
{
    public BuildingData buildingData = new BuildingData();
}
