using System.Collections.Generic;

/// <summary>
/// A guide: its steps in order; once a step from finishedStep on is done, latterGuide is the
/// guide saved to come next (0: none).
/// </summary>
public class GuideCfg : ICfg
{
    public int id;
    public string name;
    public List<int> guideStep;
    public int finishedStep;
    public int latterGuide;

    public string GetKey()
    {
        return id.ToString();
    }

    public void Init()
    {
    }
}

public class GuideCfgHelper : BaseCfgHelper<GuideCfgHelper, GuideCfg>
{
}
