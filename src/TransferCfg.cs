using System.Collections.Generic;

/// <summary>
/// A class change of the careers whose CareerCfg row has this transferId: the career it leads to
/// and what it adds besides the change of career base (hp to physique, mp to magic).
/// </summary>
public class TransferCfg : ICfg
{
    public int id;
    public int transferId;
    public int targetCareer;
    public int hp;
    public int power;
    public int deft;
    public int solid;
    public int mp;
    public int lucky;

    public string GetKey()
    {
        return id.ToString();
    }

    public void Init()
    {
    }
}

public class TransferCfgHelper : BaseCfgHelper<TransferCfgHelper, TransferCfg>
{
    public List<TransferCfg> GetTransfer(int transferId)
    {
        return cfgList.FindAll(c => c.transferId == transferId);
    }
}
