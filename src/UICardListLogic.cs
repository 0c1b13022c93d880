/*
 * Wires the card list panel: closing posts Hide_View with the CardList panel id instead of hiding
 * directly, the add button goes to UICardUtil.BuyCount, and refresh and card-click messages reach
 * the panel only between its add and remove observer hooks.
 */
using EPProtocol;
using ilruntime.Logic.Module.Card;
using UIFramework;
 

public class UICardListLogic : UIBaseLogic<UICardListPanel>
{
    protected override void InitPanel()
    {
        panel.OnClose = (go) =>
        {
            MessageCenter.PostMessage(EMessage.Hide_View, EPanelID.CardList);
        };
        panel.OnAdd = (go) =>
        {
            UICardUtil.BuyCount();
        };

        panel.AddObserver = delegate
        {
            MessageCenter.AddMessage(EMessage.Card_List_Refresh, panel.OnRefresh);
            MessageCenter.AddMessage<UICardItem>(EMessage.Card_Item_OnClick, panel.OnItemClick);
        };

        panel.RemoveObserver = delegate
        {
            MessageCenter.RemoveMessage(EMessage.Card_List_Refresh, panel.OnRefresh);
            MessageCenter.RemoveMessage<UICardItem>(EMessage.Card_Item_OnClick, panel.OnItemClick);
        };
    }
}
