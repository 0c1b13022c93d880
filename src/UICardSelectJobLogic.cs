/*
 * Closes the job selection panel after a successful card transfer, deferring Hide by one frame
 * through the timer manager instead of hiding during the message dispatch.
 */
using UIFramework;
using mc.main;
using CEvent;

public class UICardSelectJobLogic : UIBaseLogic<UICardSelectJobPanel>
{
    protected override void InitPanel()
    {
        panel.AddObserver = delegate
        {
            MessageCenter.AddMessage(EMessage.Card_Transfer_Success, HideSelectJob);
        };

        panel.RemoveObserver = delegate
        {
            MessageCenter.RemoveMessage(EMessage.Card_Transfer_Success, HideSelectJob);
        };
    }
    void HideSelectJob()
    {
        TimerBaseManager<TimerManager>.instance.DoFrameOnce(1, Hide);
    }
}
