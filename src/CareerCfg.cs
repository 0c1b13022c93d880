/// <summary>
/// A career (job) of a card: its level cap, exp multiplier, medal item, star, icon, base
/// attributes, growth, description and the class changes it can take (TransferCfg.transferId).
/// </summary>
public class CareerCfg : ICfg
{
    public int id;
    public int maxLevel;
    public string CareerName;
    public float expTalent;
    public int medal;
    public int star;
    public string icon;
    public int physique;
    public int power;
    public int deft;
    public int solid;
    public int magic;
    public int lucky;
    public float growth;
    public string _CareerIllustration;
    public int transferId;

    public string GetKey()
    {
        return id.ToString();
    }

    public void Init()
    {
    }
}

public class CareerCfgHelper : BaseCfgHelper<CareerCfgHelper, CareerCfg>
{
}
