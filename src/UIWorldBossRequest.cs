using EPNet;

/// <summary>
/// The world boss's requests.
/// </summary>
public static class UIWorldBossRequest
{
    public static void GetBossnfo()
    {
        GameSocket.SendMessage(ENetModule.WORLDBOSS, (int)WorldBossCmd.GET_BOSS_INFO, null);
    }
}
