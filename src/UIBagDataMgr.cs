/*
 * Counts an item id by summing its stacks in goodsList, and reads each money type from
 * PlayerData.playerVo.
 */
using System.Collections.Generic;

/// <summary>
/// The goods the player has, and the player's money.
/// </summary>
public class UIBagDataMgr : PureSingleton<UIBagDataMgr>
{
    public List<GoodsSVo> goodsList = new List<GoodsSVo>();
    public long OnSelectCard;

    public int GetItemNum(int itemId)
    {
        int num = 0;
        // Stacks with the same baseId add up; an id with no stacks gives 0.
        goodsList.ForEach(g => { if (g.baseId == itemId) num += g.num; });
        return num;
    }

    public int GetItemNum(MoneyType type)
    {
        PlayerVo player = PlayerData.playerVo;
        switch (type)
        {
            // The long fields are cast to int unchecked, so values above int.MaxValue wrap around.
            case MoneyType.Gold: return (int)player.gold;
            case MoneyType.Diamonds: return (int)player.diamonds;
            case MoneyType.Honor: return (int)player.honor;
            case MoneyType.TeamExp: return (int)player.teamExp;
            case MoneyType.Popularity: return (int)player.popularity;
            default: return (int)player.vipExp;
        }
    }
}
