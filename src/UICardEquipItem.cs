/*
 * Shows one equipment slot of a card: its name, quality, star state and up to two attributes. Star
 * bonuses are added to the matching attribute. Clicking the slot opens the change panel in
 * equipment mode (last argument 0) with the slot's current item id.
 */
using UnityEngine;
using UIFramework;

public class UICardEquipItem : UICardEquipIcon
{
    protected UISprite quality;
    protected UILabel Ename;
    protected GameObject Atype1_GO;
    protected UILabel Atype1;
    protected UILabel AValue1;
    protected GameObject Atype2_GO;
    protected UILabel Atype2;
    protected UILabel AValue2;
    protected GameObject NoEqu;
    protected UILabel AddTimes;
    protected GameObject MaxSatr;

#region 此类为统一的装备装卡显示
    public UICardEquipItem(GameObject go):base(go)
    {
        quality = GameObjectUtil.FindChildComponent<UISprite>(go,"quality");
        Ename = GameObjectUtil.FindChildComponent<UILabel>(go, "Ename");
        Atype1_GO = GameObjectUtil.FindChild(go, "Atyp1");
        Atype1 = Atype1_GO.GetComponent<UILabel>();
        AValue1 = GameObjectUtil.FindChildComponent<UILabel>(go, "Atyp1/Value");
        Atype2_GO = GameObjectUtil.FindChild(go, "Atyp2");
        Atype2 = Atype2_GO.GetComponent<UILabel>();
        AValue2 = GameObjectUtil.FindChildComponent<UILabel>(go, "Atyp2/Value");
        AddTimes = GameObjectUtil.FindChildComponent<UILabel>(go, "Value");
        NoEqu = GameObjectUtil.FindChild(go, "NoEqu");
        MaxSatr = GameObjectUtil.FindChild(go, "MaxStart");
        MyEventListener.Get(go).onClick = delegate(GameObject g)
        {
            // Sends 0 as the current item when no config was found, so the change panel opens with
            // an empty left side.
            MessageCenter.PostMessage(EMessage.Open_View, UIFramework.EPanelID.Card_ChangeEquip, card.onlyId, 
                index,item==null?0:item.id, 0);

        };
    }

    public override void UpdateItem(CardVo card, int index,int itemID)
    {
        base.UpdateItem(card, index,itemID);
        bool isNoEqu=equip==null;
        Atype1_GO.SetActive(!isNoEqu);
        Atype2_GO.SetActive(!isNoEqu);
        NoEqu.SetActive(isNoEqu);
        // equipstartsList is read even for an empty slot, so it must cover index. Star widgets
        // follow the panel's rule: the count shows for 1 up to one below the maximum, and the max
        // marker shows at exactly the maximum.
        AddTimes.gameObject.SetActive(!isNoEqu && card.equipstartsList[index] != 0 && card.equipstartsList[index] != WorldRule.equip_max_upgrade_starts);
        AddTimes.text = TextUtil.AddLabel(card.equipstartsList[index]);
        MaxSatr.SetActive(!isNoEqu  && card.equipstartsList[index] == WorldRule.equip_max_upgrade_starts);
        if (!isNoEqu)
        {
            Ename.text = item.name;
            quality.spriteName = UIBagUtil.GetQuality(item.quality);
            Atype1_GO.SetActive(equip.myAttribute.Count > 0);
            Atype2_GO.SetActive(equip.myAttribute.Count > 1);
            if (equip.myAttribute.Count > 0)
            {
                Atype1.text = UICardUtil.GetAttributeName(equip.myAttribute[0].type);
                // The star bonus applies only to the attribute whose type equals addStarType. For
                // example, base 100 with addStarVol 10 and 3 stars shows 130.
                if (card.equipstartsList[index] != 0 && equip.addStarType==(int)equip.myAttribute[0].type)
                {
                    AValue1.text = (equip.myAttribute[0].num + equip.addStarVol * card.equipstartsList[index]).ToString();
                }
                else
                {
                    AValue1.text = equip.myAttribute[0].num.ToString();
                }
            }
            if (equip.myAttribute.Count > 1)
            {
                Atype2.text = UICardUtil.GetAttributeName(equip.myAttribute[1].type);
                if (card.equipstartsList[index] != 0 && equip.addStarType == (int)equip.myAttribute[1].type)
                {
                    AValue2.text = (equip.myAttribute[1].num + equip.addStarVol * card.equipstartsList[index]).ToString();
                }
                else
                {
                    AValue2.text = equip.myAttribute[1].num.ToString();
                }
            }
        }
        else
        {
            // The empty state uses the name from UICardUtil.NoneEquip and the quality sprite for
            // EItemQuality.Write.
            Ename.text = UICardUtil.NoneEquip();
            quality.spriteName = UIBagUtil.GetQuality(EItemQuality.Write);
        }
    }
#endregion

}
