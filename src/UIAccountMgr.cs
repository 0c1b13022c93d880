/// <summary>
/// What the account screens keep while hidden: when the last e-mail code was sent, in server time
/// (ms); 0 means none was sent.
/// </summary>
public class UIAccountMgr : PureSingleton<UIAccountMgr>
{
    public long change_sendTime;
}
