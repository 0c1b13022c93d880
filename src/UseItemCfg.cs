/// <summary>
/// What feeding a food item to a card adds to its attributes, keyed by the item id.
/// </summary>
public class UseItemCfg : ICfg
{
    public int id;
    public int hp;
    public int solid;
    public int power;
    public int mp;
    public int deft;
    public int lucky;

    public string GetKey()
    {
        return id.ToString();
    }

    public void Init()
    {
    }
}

public class UseItemCfgHelper : BaseCfgHelper<UseItemCfgHelper, UseItemCfg>
{
}
