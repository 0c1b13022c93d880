/// <summary>
/// One entry of the bag: baseId is the ItemCfg id.
/// </summary>
public class GoodsSVo
{
    public long onlyId;
    public int baseId;
    public int num;
}
