namespace GameType
{
    /// <summary>
    /// The kind of an item (ItemCfg.type).
    /// </summary>
    public enum EItemType
    {
        Food = 1,
        Equip = 2,
        Crystal = 3,
        Medal = 4,
    }
}
