/// <summary>
/// A topic of the guide book: a navigation topic or a plain one, with its title and text.
/// </summary>
public class PlayGuideCfg : ICfg
{
    public int id;
    public bool IsNavigation;
    public string Title;
    public string Content;

    public string GetKey()
    {
        return id.ToString();
    }

    public void Init()
    {
    }
}

public class PlayGuideCfgHelper : BaseCfgHelper<PlayGuideCfgHelper, PlayGuideCfg>
{
}
