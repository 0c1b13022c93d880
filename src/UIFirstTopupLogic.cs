using EPNet;
using UnityEngine;

/// <summary>
/// The first top-up's button: before any top-up it says so; once the reward can be taken it asks
/// the server for it, and the answer shows the card.
/// </summary>
public class UIFirstTopupLogic : UIBaseLogic<UIFirstTopupPanel>
{
    protected override void InitPanel()
    {
        panel.OnGetReward = (GameObject g) =>
        {
            UIFirstTopupNetVo.FirstChangeState state = PureSingleton<UIFirstTopupDataMgr>.instance.state;
            if (state == UIFirstTopupNetVo.FirstChangeState.NonEntity)
            {
                UIDialog.Show("ui_first_change_state");
            }
            else if (state == UIFirstTopupNetVo.FirstChangeState.CanGet)
            {
                GameSocket.SendMessage(ENetModule.ACTIVITY, (int)FirstTopupCmd.GET_FIRST_CHARGE_REWARD, null);
            }
        };
        panel.AddObserver = () =>
        {
            MessageCenter.AddMessage(EMessage.ShowCard_FirstTopup, panel.ShowCard);
        };
        panel.RemoveObserver = () =>
        {
            MessageCenter.RemoveMessage(EMessage.ShowCard_FirstTopup, panel.ShowCard);
        };
    }
}
