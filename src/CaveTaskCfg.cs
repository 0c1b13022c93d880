using System.Collections.Generic;

/// <summary>
/// A cave task: its name and the monsters (CardCfg ids) that hold the cave.
/// </summary>
public class CaveTaskCfg : ICfg
{
    public int id;
    public string name;
    public List<int> monsters;

    public string GetKey()
    {
        return id.ToString();
    }

    public void Init()
    {
    }
}

public class CaveTaskCfgHelper : BaseCfgHelper<CaveTaskCfgHelper, CaveTaskCfg>
{
}
