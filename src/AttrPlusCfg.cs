using System.Collections.Generic;

/// <summary>
/// A crystal: the attributes it raises, each by a fraction (0.1 is 10%).
/// </summary>
public class AttrPlusCfg : ICfg
{
    public int id;
    public List<CrystalAttribute> AllAttribute;

    public string GetKey()
    {
        return id.ToString();
    }

    public void Init()
    {
    }
}

public class AttrPlusCfgHelper : BaseCfgHelper<AttrPlusCfgHelper, AttrPlusCfg>
{
}
