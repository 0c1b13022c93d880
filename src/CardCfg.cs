/// <summary>
/// A card: its name and whether it is a hero or a monster.
/// </summary>
public class CardCfg : ICfg
{
    public int id;
    public string Name;
    public CardType cardType;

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
