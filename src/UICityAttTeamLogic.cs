/// <summary>
/// While the panel is observed, each Refresh_Att_Item message reruns its RefreshPanel, and removal
/// unsubscribes that same handler from that message.
/// </summary>
public class UICityAttTeamLogic : UIBaseLogic<UICityAttTeamPanel>
{
    protected override void InitPanel()
    {
        panel.AddObserver = delegate
        {
            MessageCenter.AddMessage(EMessage.Refresh_Att_Item, panel.RefreshPanel);
        };

        panel.RemoveObserver = delegate
        {
            MessageCenter.RemoveMessage(EMessage.Refresh_Att_Item, panel.RefreshPanel);
        };
    }
}
