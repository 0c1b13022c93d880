/// <summary>
/// While the panel is observed, each Refresh_My_Country message calls its RefreshInfo, and removal
/// unsubscribes that same handler from that message.
/// </summary>
public class UIPrincipalityInforLogic : UIBaseLogic<UIPrincipalityInforPanel>
{
    protected override void InitPanel()
    {
        panel.AddObserver = delegate
        {
            MessageCenter.AddMessage(EMessage.Refresh_My_Country, panel.RefreshInfo);
        };
        panel.RemoveObserver = delegate
        {
            MessageCenter.RemoveMessage(EMessage.Refresh_My_Country, panel.RefreshInfo);
        };
    }
}
