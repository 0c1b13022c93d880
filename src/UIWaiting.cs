/*
 * Opens and hides the waiting overlay by posting Open_View and Hide_View for the Waiting panel,
 * whose logic binds no handlers.
 */
using UIFramework;

/// <summary>
/// The waiting overlay shown while a request waits for its answer.
/// </summary>
public static class UIWaiting
{
    public static void Show()
    {
        MessageCenter.PostMessage(EMessage.Open_View, EPanelID.Waiting);
    }

    public static void Hide()
    {
        MessageCenter.PostMessage(EMessage.Hide_View, EPanelID.Waiting);
    }
}

public class UIWaitingPanel : UIBasePanel
{
    protected override void InitPanelProperty()
    {
        // Not ending in _Event, so Bind adds no background collider and a click cannot close the
        // overlay.
        m_PanelProperty.bgMode = UIPanelBgMode.TransparentBg_NotEvent;
        m_PanelProperty.panelType = UIPanelType.Waiting;
    }
}

public class UIWaitingLogic : UIBaseLogic<UIWaitingPanel>
{
    protected override void InitPanel()
    {
    }
}
