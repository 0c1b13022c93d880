/// <summary>
/// The player, as the server sent it at the start and changed it since.
/// </summary>
public static class PlayerData
{
    public static PlayerVo playerVo = new PlayerVo();
}
