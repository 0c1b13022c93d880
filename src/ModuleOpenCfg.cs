/// <summary>
/// The player level at which a module opens, keyed by its ModuleType.
/// </summary>
public class ModuleOpenCfg : ICfg
{
    public int id;
    public int level;

    public string GetKey()
    {
        return id.ToString();
    }

    public void Init()
    {
    }
}

public class ModuleOpenCfgHelper : BaseCfgHelper<ModuleOpenCfgHelper, ModuleOpenCfg>
{
    /// <summary>
    /// A module with no row is open.
    /// </summary>
    public OpenFlag CheackOpenFlag(ModuleType type)
    {
        ModuleOpenCfg cfg = GetCfg((int)type);
        return cfg != null && PlayerData.playerVo.level < cfg.level ? OpenFlag.Low_Level : OpenFlag.Open;
    }
}
