using System.Collections.Generic;

/// <summary>
/// The player's city: its map, and the cards resting in its buildings.
/// </summary>
public class BuildingData
{
    public int mapId;
    public List<long> cardList = new List<long>();
}
