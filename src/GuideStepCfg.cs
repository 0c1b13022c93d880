/// <summary>
/// A guide step: the object it points at, or else the highlight's local position "x,y" (neither: a
/// full-screen text), its text and where the text sits, the mask's alpha (0 to 255), and the delays
/// in milliseconds before it can be clicked and before it goes on by itself.
/// </summary>
public class GuideStepCfg : ICfg
{
    public int id;
    public string targetObject;
    public string position;
    public PositionType positionType;
    public string Text;
    public int Alpha;
    public int delayClick;
    public int delayTime;

    public string GetKey()
    {
        return id.ToString();
    }

    public void Init()
    {
    }
}

public class GuideStepCfgHelper : BaseCfgHelper<GuideStepCfgHelper, GuideStepCfg>
{
}
