using GameType;

/// <summary>
/// An item: its kind, name, icon and quality; useArg is the id of its row in the table of its
/// kind (EquipCfg for equipment, AttrPlusCfg for crystals).
/// </summary>
public class ItemCfg : ICfg
{
    public int id;
    public EItemType type;
    public int useArg;
    public string name;
    public string icon;
    public EItemQuality quality;

    public string GetKey()
    {
        return id.ToString();
    }

    public void Init()
    {
    }
}

public class ItemCfgHelper : BaseCfgHelper<ItemCfgHelper, ItemCfg>
{
}
