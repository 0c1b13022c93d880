using System.IO;
using LitJson;
using UnityEngine;

/// <summary>
/// The player's settings, kept in setting.json under Application.persistentDataPath and read at
/// start; accountName is the saved account (null when none is saved).
/// </summary>
public static class SettingData
{
    public class GameSetting
    {
        public string accountName;
    }

    public static GameSetting setting = new GameSetting();

    public static void Load()
    {
        string path = Path.Combine(Application.persistentDataPath, "setting.json");
        setting = File.Exists(path) ? JsonMapper.ToObject<GameSetting>(File.ReadAllText(path)) : new GameSetting();
    }
}
