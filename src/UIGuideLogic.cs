using UIFramework;

public class UIGuideLogic : UIBaseLogic<UIGuidePanel>
{
    protected override void InitPanel()
    {
        // Hiding the panel first lets the guide player start the next step, since DoNextStep
        // returns while the guide panel is still showing.
        this.panel.OnHandClick = new Handler(() =>
        {
            // Clicks are turned off first, so the next step's own show can turn them on again.
            panel.CanClick = false;
            this.Hide();
            MessageCenter.PostMessage(EMessage.Guide_On_Click);
        });
    }
}
