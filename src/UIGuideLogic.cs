using UIFramework;

public class UIGuideLogic : UIBaseLogic<UIGuidePanel>
{
    protected override void InitPanel()
    {
        // Hiding the panel first lets the guide player start the next step, since DoNextStep
        // returns while the guide panel is still showing.
        this.panel.OnHandClick = new Handler(() =>
        {
            this.Hide();
            MessageCenter.PostMessage(EMessage.Guide_On_Click);
            // Clicks are turned off after the message is posted, so the handler runs before
            // CanClick goes false.
            panel.CanClick = false;
        });
    }
}
