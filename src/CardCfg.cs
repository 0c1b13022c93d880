/// <summary>
/// A card: its name, whether it is a hero or a monster, and the class changes it can take.
/// Careers are keys of this table too (a card's career looks up its transferId here).
/// </summary>
public class CardCfg : ICfg
{
    public int id;
    public string Name;
    public CardType cardType;
    public int transferId;

    public string GetKey()
    {
        return id.ToString();
    }

    public void Init()
    {
    }
}

public class CardCfgHelper : BaseCfgHelper<CardCfgHelper, CardCfg>
{
}
