/*
 * Holds one of three sources for a card entry: a card config, a card value object, or a career
 * config. Each constructor first clears all three fields, so only the one passed in is set.
 */
using UnityEngine;

public class CardItemData
{
    public CardCfg Cfg;
    public CardVo CardVo;
    public CareerCfg Caree;
    public CardItemData(CardCfg cfg)
    {
        ClearData();
        this.Cfg = cfg;
    }
    public CardItemData(CardVo vo)
    {
        ClearData();
        this.CardVo = vo;
    }
    public CardItemData(CareerCfg vo)
    {
        ClearData();
        this.Caree = vo;
    }
    void ClearData()
    {
        this.CardVo = null;
        this.Cfg = null;
        this.Caree = null;
    }
}
