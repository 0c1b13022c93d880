using System.Collections.Generic;

/// <summary>
/// One drop of a drop group: an item (itemId, num) or a card (cardId).
/// </summary>
public class DropOutCfg : ICfg
{
    public int id;
    public int group;
    public int itemId;
    public int num;
    public int cardId;

    public string GetKey()
    {
        return id.ToString();
    }

    public void Init()
    {
    }
}

public class DropOutCfgHelper : BaseCfgHelper<DropOutCfgHelper, DropOutCfg>
{
    public List<DropOutCfg> GetByGroup(int group)
    {
        return cfgList.FindAll(c => c.group == group);
    }
}
