using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// The game's strings (Resources/Language/Language.json). A key with no string is returned as it
/// is, so text that is already translated passes through.
/// </summary>
public static class Language
{
    private static Dictionary<string, string> strings;

    public static void Load()
    {
        strings = JsonMapper.ToObject<Dictionary<string, string>>(Resources.Load<TextAsset>("Language/Language").text);
    }

    public static string text(string key, params object[] args)
    {
        if (strings == null)
        {
            Load();
        }
        string value;
        if (key == null || !strings.TryGetValue(key, out value))
        {
            return key;
        }
        return args.Length == 0 ? value : string.Format(value, args);
    }
}
