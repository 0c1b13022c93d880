/// <summary>
/// A discount gift: its drop group, its title and text, and the store's product that buys it.
/// </summary>
public class RandomActivityCfg : ICfg
{
    public int id;
    public int dropID;
    public string des1;
    public string des2;
    public string productId;

    public string GetKey()
    {
        return id.ToString();
    }

    public void Init()
    {
    }
}

public class RandomActivityHelper : BaseCfgHelper<RandomActivityHelper, RandomActivityCfg>
{
}
