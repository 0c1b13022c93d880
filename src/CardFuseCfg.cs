using System.Collections.Generic;

/// <summary>
/// A fuse type: how many attributes it passes on, and the medals and items it costs.
/// </summary>
public class CardFuseCfg : ICfg
{
    public int id;
    public int propertyNum;
    public int needMedal;
    public List<CardFuseNeedItem> NeedItem;

    public string GetKey()
    {
        return id.ToString();
    }

    public void Init()
    {
    }
}

public class CardFuseCfgHelper : BaseCfgHelper<CardFuseCfgHelper, CardFuseCfg>
{
}
