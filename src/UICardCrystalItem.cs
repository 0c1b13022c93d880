/*
 * Shows one crystal slot of a card, reusing the widgets of the equipment slot base class but
 * filling them from an AttrPlusCfg. Clicking the slot opens the change panel in crystal mode (last
 * argument 1) with the slot's current crystal id. The Delete child sends a request to take the
 * crystal out of the slot. This constructor replaces the click handler set by the base constructor
 * on the same object.
 */
using GameType;
using UnityEngine;
using UIFramework;

public class UICardCrystalItem : UICardEquipItem
{
    AttrPlusCfg crystalCfg;
    protected GameObject Delete;
    public UICardCrystalItem(GameObject go)
        : base(go)
    {
        Delete = GameObjectUtil.FindChildGO(go.transform, "Delete");
        MyEventListener.Get(go).onClick =
            delegate(GameObject g)
            {
                // The id falls back to 0 when the crystal list is null or too short. For example,
                // with Count 2 and index 3 it yields 0.
                int curId=card.crystal==null||card.crystal.Count<=index?0:card.crystal[index];
                MessageCenter.PostMessage(EMessage.Open_View
                    , UIFramework.EPanelID.Card_ChangeEquip, card.onlyId, index, curId, 1);
            };

        // Unity's bool conversion on an object is false when the Delete child was not found, so
        // the slot works without one.
        if(Delete)
        {
            MyEventListener.Get(Delete).onClick =
              delegate(GameObject g)
              {
                  UICardRequest.DownCrystalData(card.onlyId, index);
              };
        }
    }
    public void UpdateItem(CardVo card, int index,int itemID)
    {
        this.card = card;
        this.index = index;
        item = BaseCfgHelper<ItemCfgHelper, ItemCfg>.instance.GetCfg(itemID);
        // Only Crystal items that have an AttrPlusCfg are shown; any other id shows the empty
        // state.
        if (item!=null&&item.type==EItemType.Crystal)
        {
            int CrystalID =item.useArg;
            crystalCfg = BaseCfgHelper<AttrPlusCfgHelper, AttrPlusCfg>.instance.GetCfg(CrystalID);
            EquipIcon.mainTexture = AssetMgr.LoadIcon(item.icon);
        }
        else
        {
            crystalCfg = null;
            EquipIcon.mainTexture = null;
        }
        bool isNoEqu = crystalCfg == null;
        Atype1_GO.SetActive(!isNoEqu);
        Atype2_GO.SetActive(!isNoEqu);
        NoEqu.SetActive(isNoEqu);
        if (!isNoEqu)
        {
            Ename.text = item.name;
            quality.spriteName = UIBagUtil.GetQuality(item.quality);
            // At most two attributes are shown. Each value is multiplied by 100 for display, so
            // 0.25 reads "+25%".
            Atype1_GO.SetActive(crystalCfg.AllAttribute.Count > 0);
            Atype2_GO.SetActive(crystalCfg.AllAttribute.Count > 1);
            if (crystalCfg.AllAttribute.Count > 0)
            {
                Atype1.text = UICardUtil.GetAttributeName(crystalCfg.AllAttribute[0].attribute);
                AValue1.text = string.Format("+{0}%", crystalCfg.AllAttribute[0].value * 100);
            }
            if (crystalCfg.AllAttribute.Count > 1)
            {
                Atype2.text = UICardUtil.GetAttributeName(crystalCfg.AllAttribute[1].attribute);
                AValue2.text = string.Format("+{0}%", crystalCfg.AllAttribute[1].value * 100);
            }
        }
        else
        {
            Ename.text = UICardUtil.NoneEquip();
            quality.spriteName = UIBagUtil.GetQuality(EItemQuality.Write);
        }
        if(Delete)
        {
            Delete.SetActive(!isNoEqu);
        }
    }
}
