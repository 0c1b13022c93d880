/*
 * Runs the account question panel. Close clears both inputs and hides the view, confirm sends the
 * question and answer to be bound, and the select button requests an email code when the question
 * input holds a valid email.
 */
using UIFramework;
using UnityEngine;

public class UIAccountQuestionLogic : UIBaseLogic<UIAccountQuestionPanel>
{
    protected override void InitPanel()
    {
        panel.OnClose = delegate (GameObject g)
        {
            panel.InputYouAn.value = string.Empty;
            panel.InputYouQu.value = string.Empty;
            MessageCenter.PostMessage(EMessage.Hide_View, EPanelID.AccountQuestion);
        };

        panel.OnConfirm = delegate (GameObject g)
        {
            UIAccountRequest.BindAccountQuestion(panel.InputYouQu.value, panel.InputYouAn.value);
        };

        panel.OnQuestionSelect = delegate (GameObject g)
        {
            if(VerifyInputUtil.IsValidEmailInput(panel.InputYouQu.value))
                UIAccountRequest.GetEmailCode(panel.InputYouQu.value);
        };
        panel.AddObserver = () =>
        {
            MessageCenter.AddMessage(EMessage.Send_Verification_Code, new Handler(SendTime));
        };
        panel.RemoveObserver = () =>
        {
            MessageCenter.RemoveMessage(EMessage.Send_Verification_Code, new Handler(SendTime));
        };
    }

    private void SendTime()
    {
        // On a Send_Verification_Code message the countdown restarts at the full period, runs once
        // right away, and then runs on every 1000 timer interval until Time removes itself.
        panel.time = WorldRule.player_verification_code_time;
        panel.Time();
        TimerBaseManager<TimerManager>.instance.DoLoop(1000, new Handler(panel.Time));
    }
}
