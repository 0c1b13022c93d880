/// <summary>
/// A kind of city: its name and what founding one costs.
/// </summary>
public class CityCfg : ICfg
{
    public int id;
    public string name;
    public int diamond;
    public int honor;

    public string GetKey()
    {
        return id.ToString();
    }

    public void Init()
    {
    }
}

public class CityCfgHelper : BaseCfgHelper<CityCfgHelper, CityCfg>
{
}
