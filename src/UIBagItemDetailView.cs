using UIFramework;
using UnityEngine;

/// <summary>
/// The goods selected in a bag list: icon, name and count, with the number to use and the use
/// button; on the food screen of a card (CardUseFood) using feeds the selected card.
/// </summary>
public class UIBagItemDetailView : UIBaseView
{
    private EPanelID panelId;
    private GoodsSVo goodsVo;
    private UITexture icon;
    private UILabel itemName;
    private UILabel num;
    private UIInput count;

    public UIBagItemDetailView(GameObject go, EPanelID id) : base(go)
    {
        panelId = id;
        icon = go.FindChildComponent<UITexture>("Icon");
        itemName = go.FindChildComponent<UILabel>("Name");
        num = go.FindChildComponent<UILabel>("Num");
        count = go.FindChildComponent<UIInput>("Count");
        MyEventListener.Get(GameObjectUtil.FindChild(go, "BtnUse")).onClick = g =>
        {
            int number;
            if (panelId == EPanelID.CardUseFood && int.TryParse(count.value, out number))
            {
                UICardRequest.Cultvate(PureSingleton<UIBagDataMgr>.instance.OnSelectCard, goodsVo.baseId, number);
            }
        };
    }

    /// <summary>
    /// Null hides the details.
    /// </summary>
    public void UpdateView(GoodsSVo vo)
    {
        goodsVo = vo;
        if (vo == null)
        {
            HideView();
            return;
        }
        ShowView();
    }

    public override void UpdateView()
    {
        ItemCfg cfg = BaseCfgHelper<ItemCfgHelper, ItemCfg>.instance.GetCfg(goodsVo.baseId);
        icon.mainTexture = AssetMgr.LoadIcon(cfg.icon);
        itemName.text = cfg.name;
        num.text = goodsVo.num.ToString();
        count.value = "1";
    }
}
