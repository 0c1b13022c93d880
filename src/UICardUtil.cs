/// <summary>
/// Card screen helpers: attribute names and texts, the empty slot's name, and buying card slots.
/// </summary>
public static class UICardUtil
{
    public static string GetAttributeName(CardAttributeType type)
    {
        return Language.text("card_attribute_" + type);
    }

    public static string GetAttribute(EquipCfg cfg)
    {
        return GetAttribute(cfg, 0);
    }

    /// <summary>
    /// One "name +value" line per attribute; the stars add addStarVol each to the addStarType one.
    /// </summary>
    public static string GetAttribute(EquipCfg cfg, int stars)
    {
        string text = string.Empty;
        foreach (CardAttribute a in cfg.myAttribute)
        {
            int num = a.num + (cfg.addStarType == (int)a.type ? cfg.addStarVol * stars : 0);
            text += GetAttributeName(a.type) + " +" + num + "\n";
        }
        return text.TrimEnd();
    }

    public static string GetAttribute(AttrPlusCfg cfg)
    {
        string text = string.Empty;
        foreach (CrystalAttribute a in cfg.AllAttribute)
        {
            text += GetAttributeName(a.attribute) + string.Format(" +{0}%", a.value * 100) + "\n";
        }
        return text.TrimEnd();
    }

    public static string NoneEquip()
    {
        return Language.text("ui_card_none_equip");
    }

    public static string GetAttributeChange(int change)
    {
        return change < 0 ? change.ToString() : "+" + change;
    }

    /// <summary>
    /// Asks with the price of the next purchase (the BuyCountCfg row of the count it makes, the
    /// one the BUY_ROLE_PACKAGE answer records) and, when the diamonds are enough, buys.
    /// </summary>
    public static void BuyCount()
    {
        BuyCountCfg cfg = BuyCountCfgHelper.instance.GetCfg(UICardDataMgr.instance.buyRoleCount + 1);
        if (cfg == null)
        {
            UIDialog.Show("ui_card_buy_max");
            return;
        }
        UIDialog.ShowTwoBtn(Language.text("ui_card_buy_count", cfg.buyRolePackage), delegate
        {
            if (UIBagUtil.CheckMoneyEnough(MoneyType.Diamonds, cfg.buyRolePackage, true))
            {
                UICardRequest.BuyRolePackage();
            }
        });
    }
}
