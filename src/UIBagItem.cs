/*
 * Fills one slot from held goods, a drop row or a card id, using the ItemCfg or CardCfg row for
 * the icon, frame and label. goodsVo holds the goods last shown so that a click can report them.
 * UpdateCard does not touch goodsVo.
 */
using UnityEngine;

/// <summary>
/// An item or card slot of UI_Bag/PART_Item: icon, quality frame and count. A click posts
/// Bag_Item_OnClick with the item and Bag_Item_OnSelect with its goods.
/// </summary>
public class UIBagItem
{
    public GameObject go;
    public GoodsSVo goodsVo;
    private UITexture icon;
    private UISprite quality;
    private UILabel num;
    private GameObject selected;

    public UIBagItem(GameObject go)
    {
        this.go = go;
        icon = go.FindChildComponent<UITexture>("Icon");
        quality = go.FindChildComponent<UISprite>("Quality");
        num = go.FindChildComponent<UILabel>("Num");
        selected = GameObjectUtil.FindChild(go, "Selected");
        // The handler reads goodsVo at click time, not at build time, so it reports whatever the
        // last UpdateItem stored.
        MyEventListener.Get(go).onClick = g =>
        {
            MessageCenter.PostMessage(EMessage.Bag_Item_OnClick, this);
            MessageCenter.PostMessage(EMessage.Bag_Item_OnSelect, goodsVo);
        };
    }

    public void UpdateItem(GoodsSVo vo)
    {
        goodsVo = vo;
        ShowItem(vo.baseId, vo.num);
    }

    /// <summary>
    /// A drop shows its card, or its item and count.
    /// </summary>
    public void UpdateItem(DropOutCfg cfg)
    {
        // A nonzero cardId takes priority over itemId and num, and this branch leaves goodsVo as
        // it was.
        if (cfg.cardId != 0)
        {
            UpdateCard(cfg.cardId);
            return;
        }
        // A drop is not held goods, so clicks after this post null with Bag_Item_OnSelect.
        goodsVo = null;
        ShowItem(cfg.itemId, cfg.num);
    }

    public void UpdateCard(int cardId)
    {
        go.SetActive(true);
        CardCfg cfg = BaseCfgHelper<CardCfgHelper, CardCfg>.instance.GetCfg(cardId);
        icon.mainTexture = AssetMgr.LoadIcon("card_" + cardId);
        // Every card gets the Write quality frame. The Num label shows the card's name, or stays
        // empty when CardCfg has no row for the id.
        quality.spriteName = UIBagUtil.GetQuality(EItemQuality.Write);
        num.text = cfg == null ? string.Empty : cfg.Name;
    }

    public void SetSelected(bool isSelected)
    {
        selected.SetActive(isSelected);
    }

    private void ShowItem(int itemId, int count)
    {
        go.SetActive(true);
        // Unlike UpdateCard, there is no null check here: itemId needs an ItemCfg row.
        ItemCfg cfg = BaseCfgHelper<ItemCfgHelper, ItemCfg>.instance.GetCfg(itemId);
        icon.mainTexture = AssetMgr.LoadIcon(cfg.icon);
        quality.spriteName = UIBagUtil.GetQuality(cfg.quality);
        num.text = count.ToString();
    }
}
