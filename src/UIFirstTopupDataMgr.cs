/// <summary>
/// Holds the first top-up state. It is NonEntity, value 0, until a status or reward answer sets it.
/// </summary>
public class UIFirstTopupDataMgr : PureSingleton<UIFirstTopupDataMgr>
{
    public UIFirstTopupNetVo.FirstChangeState state;
}
