using EPNet;

/// <summary>
/// The shop's requests.
/// </summary>
public static class UIShopRequest
{
    public static void GetShopInfo()
    {
        GameSocket.SendMessage(ENetModule.SHOP, (int)EShopCmd.GET_SHOP_INFO, null);
    }
}
