using LitJson;
using UnityEngine;

/// <summary>
/// Where the servers are: the game server's host and port and the account web root, from
/// Resources/Setting/ServerSetting.json.
/// </summary>
public static class PathRule
{
    public static string GameServerHost;
    public static int GameServerPort;
    public static string ServerRootPath;

    static PathRule()
    {
        JsonData setting = JsonMapper.ToObject(Resources.Load<TextAsset>("Setting/ServerSetting").text);
        GameServerHost = (string)setting["host"];
        GameServerPort = (int)setting["port"];
        ServerRootPath = (string)setting["webRoot"];
    }
}
