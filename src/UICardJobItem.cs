using UIFramework;
using UnityEngine;

/// <summary>
/// A class change of the job selection: the career it leads to; a click opens the transfer screen
/// with it.
/// </summary>
public class UICardJobItem : GridPartItem<TransferCfg>
{
    private TransferCfg cfg;
    private UICardTransferItem item;

    public override void OnBindItemElements(GameObject go, UIBasePanel parent, params object[] initArgs)
    {
        base.OnBindItemElements(go, parent);
        item = new UICardTransferItem(go);
        MyEventListener.Get(go).onClick = g => MessageCenter.PostMessage(EMessage.Open_View, EPanelID.Card_Transfer, cfg);
    }

    public override void UpdateItem(TransferCfg data)
    {
        cfg = data;
        CardVo card = UICardDataMgr.instance.GetCardOnly(UICardDataMgr.instance.OnSelectCard);
        item.UpdateItem(BaseCfgHelper<CareerCfgHelper, CareerCfg>.instance.GetCfg(data.targetCareer), card.Transfer + 1);
    }
}
