/// <summary>
/// The kinds of the city's buildings.
/// </summary>
public enum BuildingType
{
    None = 0,
}
