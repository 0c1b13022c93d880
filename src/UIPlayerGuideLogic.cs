/// <summary>
/// While the panel is observed, each Guide_Switch message, posted by a clicked guide entry with its
/// config, makes the panel show that config's content.
/// </summary>
public class UIPlayerGuideLogic : UIBaseLogic<UIPlayerGuidePanel>
{
    protected override void InitPanel()
    {
        panel.AddObserver = delegate
        {
            MessageCenter.AddMessage<PlayGuideCfg>(EMessage.Guide_Switch, panel.ContentChange);
        };

        panel.RemoveObserver = delegate
        {
            MessageCenter.RemoveMessage<PlayGuideCfg>(EMessage.Guide_Switch, panel.ContentChange);
        };
    }
}
