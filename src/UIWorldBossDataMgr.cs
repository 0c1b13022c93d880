public class UIWorldBossDataMgr : PureSingleton<UIWorldBossDataMgr>
{
    /// <summary>
    /// Whether the world boss is open.
    /// </summary>
    public bool isOpen;
}
