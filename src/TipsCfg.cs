/*
 * Loading tips keyed by id, with a random pick.
 */
using UnityEngine;

/// <summary>
/// A tip shown while loading.
/// </summary>
public class TipsCfg : ICfg
{
    public int id;
    public string text;

    public string GetKey()
    {
        return id.ToString();
    }

    public void Init()
    {
    }
}

public class TipsCfgHelper : BaseCfgHelper<TipsCfgHelper, TipsCfg>
{
    public string GetRandom()
    {
        // The int overload excludes the max, so any index from 0 to Count-1 can be drawn.
        return cfgList[Random.Range(0, cfgList.Count)].text;
    }
}
