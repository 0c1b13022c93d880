/// <summary>
/// The exp a card needs at a level, keyed by the level.
/// </summary>
public class CardExpCfg : ICfg
{
    public int level;
    public int exp;

    public string GetKey()
    {
        return level.ToString();
    }

    public void Init()
    {
    }
}

public class CardExpCfgHelper : BaseCfgHelper<CardExpCfgHelper, CardExpCfg>
{
}
