/// <summary>
/// A card skill: its rarity, icon, name and description.
/// </summary>
public class SkillCfg : ICfg
{
    public int id;
    public EItemQuality rarity;
    public string icon;
    public string Name;
    public string Description;

    public string GetKey()
    {
        return id.ToString();
    }

    public void Init()
    {
    }
}

public class SkillCfgHelper : BaseCfgHelper<SkillCfgHelper, SkillCfg>
{
}
