/*
 * Wires the card detail panel: the decompose and rename buttons start their flows, and five
 * messages (card change, temporary level-up, equipment reset, name change, lock level refresh) are
 * routed to the panel and its info view while observers are registered.
 */
using mc.main;
using ilruntime.Logic.Module.Card;
using CEvent;
using UIFramework;
using LitJson;

public class UICardLogic : UIBaseLogic<UICardPanel>
{
    protected override void InitPanel()
    {

        panel.OnDecompose= (go) => {

            UIDialog.ShowTwoBtn("ui_card_decompose_tips", delegate
            {
                // Only after confirmation is the panel hidden and the decompose request sent with
                // the card's onlyId; cancelling does nothing.
                Hide();
                UICardRequest.OnDecompose(panel.card.onlyId);
            }, null);
        };
        panel.OnChangeName = (go) =>
        {
            // Rename opens the shared name-change view in card mode rather than a card-specific
            // dialog.
            MessageCenter.PostMessage(EMessage.Open_View,UIFramework.EPanelID.ChanegePlayerName,UIChangeNameType.Card);
        };
        panel.AddObserver = delegate
        {
            MessageCenter.AddMessage(EMessage.Card_Change, panel.RefreshPanel);
            MessageCenter.AddMessage<int>(EMessage.Card_LevelUp_Temp, panel.infoView.OnLevelUpTemp);
            MessageCenter.AddMessage(EMessage.Card_Equip_Rest, panel.RefreshEquip);
            MessageCenter.AddMessage(EMessage.Card_Name_Change, panel.infoView.RefreshCardInfo);
            MessageCenter.AddMessage(EMessage.Locke_Level_Refresh, panel.SetAllLock);
        };
        panel.RemoveObserver = delegate
        {
            MessageCenter.RemoveMessage(EMessage.Card_Change, panel.RefreshPanel);
            MessageCenter.RemoveMessage<int>(EMessage.Card_LevelUp_Temp, panel.infoView.OnLevelUpTemp);
            MessageCenter.RemoveMessage(EMessage.Card_Equip_Rest, panel.RefreshEquip);
            MessageCenter.RemoveMessage(EMessage.Card_Name_Change, panel.infoView.RefreshCardInfo);
            MessageCenter.RemoveMessage(EMessage.Locke_Level_Refresh, panel.SetAllLock);
        };
    }
}
