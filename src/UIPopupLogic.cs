/// <summary>
/// While the panel is observed, each Refresh_Popup message calls its RefreshPanel, which either
/// redraws the view or closes it when no step remains.
/// </summary>
public class UIPopupLogic : UIBaseLogic<UIPopupPanel>
{
    protected override void InitPanel()
    {
        panel.AddObserver = delegate
        {
            MessageCenter.AddMessage(EMessage.Refresh_Popup, panel.RefreshPanel);
        };

        panel.RemoveObserver = delegate
        {
            MessageCenter.RemoveMessage(EMessage.Refresh_Popup, panel.RefreshPanel);
        };
    }
}
