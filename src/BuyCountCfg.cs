/// <summary>
/// The diamond price of buying more card slots, keyed by how many times they were bought.
/// </summary>
public class BuyCountCfg : ICfg
{
    public int id;
    public int buyRolePackage;

    public string GetKey()
    {
        return id.ToString();
    }

    public void Init()
    {
    }
}

public class BuyCountCfgHelper : BaseCfgHelper<BuyCountCfgHelper, BuyCountCfg>
{
}
