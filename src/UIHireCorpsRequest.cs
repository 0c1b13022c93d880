using EPNet;

/// <summary>
/// The hire corps' requests.
/// </summary>
public static class UIHireCorpsRequest
{
    public static void GetMercenaryInfo()
    {
        GameSocket.SendMessage(ENetModule.MERCENARY, (int)HireCorpsCmd.GET_MERCENARY_INFO, null);
    }
}
