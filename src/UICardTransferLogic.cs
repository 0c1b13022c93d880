/*
 * Confirms and sends a card transfer to the chosen job, using the card id held in
 * UICardDataMgr.OnSelectCard rather than one from the panel, and closes the panel one frame after
 * Card_Transfer_Success arrives.
 */
using UIFramework;
using mc.main;
using CEvent;

public class UICardTransferLogic : UIBaseLogic<UICardTransferPanel>
{
    protected override void InitPanel()
    {
        panel.OnTransfer = delegate(UnityEngine.GameObject go)
        {
            UIDialog.ShowTwoBtn("ui_card_transferTips", delegate{

                UICardRequest.Transfer(UICardDataMgr.instance.OnSelectCard, panel.transfer.id);

            }, null);
        };

        panel.AddObserver = delegate
        {
            MessageCenter.AddMessage(EMessage.Card_Transfer_Success, HideTransfer);
        };

        panel.RemoveObserver = delegate
        {
            MessageCenter.RemoveMessage(EMessage.Card_Transfer_Success, HideTransfer);
        };
    }
    void HideTransfer()
    {
        TimerBaseManager<TimerManager>.instance.DoFrameOnce(1, Hide);
    }
}
