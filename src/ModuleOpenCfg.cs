/// <summary>
/// The level at which a module (ModuleType) opens.
/// </summary>
public class ModuleOpenCfg : ICfg
{
    public int id;
    public int openLevel;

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
        if (cfg != null && PlayerData.playerVo.level < cfg.openLevel)
        {
            return OpenFlag.Low_Level;
        }
        return OpenFlag.Open;
    }
}
