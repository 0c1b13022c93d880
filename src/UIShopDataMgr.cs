public class UIShopDataMgr : PureSingleton<UIShopDataMgr>
{
    /// <summary>
    /// Whether the shop panel opens when the shop info arrives.
    /// </summary>
    public bool isOpen;
}
