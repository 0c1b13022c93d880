using EPNet;

/// <summary>
/// The welfare's requests.
/// </summary>
public static class UIWelfareRequest
{
    public static void GetOnlineInfo()
    {
        GameSocket.SendMessage(ENetModule.WELFARE, (int)WelfareCmd.GET_ONLINE_INFO, null);
    }
}
