public class UIHireCorpsDataMgr : PureSingleton<UIHireCorpsDataMgr>
{
    /// <summary>
    /// Whether the hire corps panel opens when the mercenary info arrives.
    /// </summary>
    public bool isOpenHireCorpsPanel;
}
