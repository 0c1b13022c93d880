/// <summary>
/// While the panel is observed, Refresh_My_CityInfo messages call its BuildRefreshPanel, and
/// removal unsubscribes the same method group from the same message.
/// </summary>
public class UICityInfoLogic : UIBaseLogic<UICityInfoPanel>
{
    protected override void InitPanel()
    {
        panel.AddObserver = delegate
        {
            MessageCenter.AddMessage(EMessage.Refresh_My_CityInfo, panel.BuildRefreshPanel);
        };

        panel.RemoveObserver = delegate
        {
            MessageCenter.RemoveMessage(EMessage.Refresh_My_CityInfo, panel.BuildRefreshPanel);
        };
    }
}
