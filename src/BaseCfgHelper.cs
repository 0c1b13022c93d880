using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// One config table: the rows of Resources/Config/&lt;TCfg&gt;.json, read once, each row's Init
/// called, keyed by GetKey. GetCfg of an unknown id is null.
/// </summary>
public class BaseCfgHelper<THelper, TCfg> where THelper : BaseCfgHelper<THelper, TCfg>, new() where TCfg : ICfg
{
    private static THelper _instance;

    protected List<TCfg> cfgList;
    protected Dictionary<string, TCfg> cfgDict = new Dictionary<string, TCfg>();

    public static THelper instance
    {
        get
        {
            if (_instance == null)
            {
                THelper helper = new THelper();
                helper.Read();
                _instance = helper;
            }
            return _instance;
        }
    }

    private void Read()
    {
        cfgList = JsonMapper.ToObject<List<TCfg>>(Resources.Load<TextAsset>("Config/" + typeof(TCfg).Name).text);
        foreach (TCfg cfg in cfgList)
        {
            cfg.Init();
            cfgDict[cfg.GetKey()] = cfg;
        }
    }

    public TCfg GetCfg(int id)
    {
        TCfg cfg;
        cfgDict.TryGetValue(id.ToString(), out cfg);
        return cfg;
    }

    public List<TCfg> GetAllCfg()
    {
        return cfgList;
    }
}
