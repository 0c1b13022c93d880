using System.Collections.Generic;

/// <summary>
/// A piece of equipment: the attributes it adds, and the attribute (a CardAttributeType number)
/// that each star adds addStarVol to.
/// </summary>
public class EquipCfg : ICfg
{
    public int id;
    public List<CardAttribute> myAttribute;
    public int addStarType;
    public int addStarVol;

    public string GetKey()
    {
        return id.ToString();
    }

    public void Init()
    {
    }
}

public class EquipCfgHelper : BaseCfgHelper<EquipCfgHelper, EquipCfg>
{
}
