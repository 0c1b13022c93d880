using System;
using System.Reflection;

/// <summary>
/// Reads the strings and every config table at start; isRead tells whether that is done.
/// </summary>
public class ConfigMgr : PureSingleton<ConfigMgr>
{
    public bool isRead;

    public void ReadAll()
    {
        Language.Load();
        foreach (Type type in typeof(ConfigMgr).Assembly.GetTypes())
        {
            Type baseType = type.BaseType;
            if (baseType != null && baseType.IsGenericType && baseType.GetGenericTypeDefinition() == typeof(BaseCfgHelper<,>))
            {
                baseType.GetProperty("instance", BindingFlags.Public | BindingFlags.Static).GetValue(null);
            }
        }
        isRead = true;
    }
}
