/*
 * A base class for equipment slot widgets. UpdateItem stores the slot's card and index and looks
 * up the item config. For Equip items it also loads the equipment config and the icon; subclasses
 * build their display on top of those fields.
 */
using GameType;
using UnityEngine;
using UIFramework;

public class UICardEquipIcon
{
    internal int index;
    internal CardVo card;
    internal GameObject go;

    protected UITexture EquipIcon;
    internal EquipCfg equip;
    internal ItemCfg item;
    
    public UICardEquipIcon(GameObject go)
    {
        this.go = go;
        EquipIcon = GameObjectUtil.FindChildComponent<UITexture>(go, "EquipIcon");
    }
    public virtual void UpdateItem(CardVo card,int index,int itemID)
    {
        this.card = card;
        this.index = index;

        item = BaseCfgHelper<ItemCfgHelper, ItemCfg>.instance.GetCfg(itemID);
        // A missing config or a non-Equip item clears equip and the icon. item still holds
        // whatever GetCfg returned, so a non-Equip item remains in item.
        if (item!=null&&item.type==EItemType.Equip)
        {
            int EquipID = item.useArg;
            equip = BaseCfgHelper<EquipCfgHelper, EquipCfg>.instance.GetCfg(EquipID);
            EquipIcon.mainTexture = AssetMgr.LoadIcon(item.icon);
        }
        else
        {
            equip = null;
            EquipIcon.mainTexture = null;
        }
       
    }
}
