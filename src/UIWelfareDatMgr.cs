public class UIWelfareDatMgr : PureSingleton<UIWelfareDatMgr>
{
    /// <summary>
    /// Whether the welfare panel opens when the online info arrives.
    /// </summary>
    public bool isOpenOnline;
}
