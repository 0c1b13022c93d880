/// <summary>
/// The player's values; level gates modules, and the long money fields feed the bag's money counts.
/// </summary>
public class PlayerVo
{
    public long id;
    public string name;
    public int level;
    public int exp;
    public int countryId;
    public string currGuide;
    public bool isFirstTimeEnter;
    public long gold;
    public long diamonds;
    public long honor;
    public long teamExp;
    public long popularity;
    public long vipExp;
}
