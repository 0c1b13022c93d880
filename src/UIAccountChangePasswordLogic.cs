/*
 * Runs the change-password panel. Closing clears the three inputs and switches back to the account
 * login view. Confirming checks the two new passwords, then starts a coroutine that sends the
 * account name, the typed answer and the new password to the server. The send button starts a
 * coroutine that asks the server for an email code. Both requests show a waiting overlay until the
 * reply arrives, and a connection error shows a timeout dialog. A successful code request and the
 * Send_Verification_Code message both restart the panel's countdown and record the send time in
 * the shared account manager.
 */
using UIFramework;
using System;
using System.Collections;
using UnityEngine;

public class UIAccountChangePasswordLogic : UIBaseLogic<UIAccountChangePasswordPanel>
{
    protected override void InitPanel()
    {
        panel.OnClose = delegate (GameObject g)
        {
            panel.InputAc.value = string.Empty;
            panel.InputPsw.value = string.Empty;
            panel.InputPsw2.value = string.Empty;
            MessageCenter.PostMessage(EMessage.Hide_View, EPanelID.AccountChangePwd);
            MessageCenter.PostMessage(EMessage.Open_View, EPanelID.LoginAccount);
        };

        panel.OnConfirm = delegate (GameObject g)
        {
            // CompareTo returns 0 only for equal strings, so any difference between the two
            // password fields stops here with a dialog, before the shared input check runs.
            if (panel.InputPsw.value.CompareTo(panel.InputPsw2.value) != 0)
            {
                UIDialog.Show("ui_password_different");
                return;
            }
            if (VerifyInputUtil.VerifyInput(panel.InputPsw.value, panel.InputPsw2.value, true))
            {
                Engine.Instance.StartCoroutine(Changepassword());
            }
        };

        panel.OnSend = delegate (GameObject g)
        {
            // The gate is the question text the panel received in InitData, validated as an email;
            // the request itself uses the stored account name, not this text.
            if (VerifyInputUtil.IsValidEmailInput(panel.question))
            {
                Engine.Instance.StartCoroutine(SendCode());
            }
        };
        panel.AddObserver = () =>
        {
            MessageCenter.AddMessage(EMessage.Send_Verification_Code, new Handler(SendTimeChange));
        };
        panel.RemoveObserver = () =>
        {
            MessageCenter.RemoveMessage(EMessage.Send_Verification_Code, new Handler(SendTimeChange));
        };
    }

    IEnumerator Changepassword()
    {
        UIWaiting.Show();
        // Each value is URL-escaped and null becomes empty; the answer sent is whatever the user
        // typed into InputAc.
        WWW www = new WWW(PathRule.ServerRootPath + "ChangePassword?" + string.Format("name={0}&answer={1}&password={2}", WWW.EscapeURL(SettingData.setting.accountName ?? string.Empty), WWW.EscapeURL(panel.InputAc.value ?? string.Empty), WWW.EscapeURL(panel.InputPsw.value ?? string.Empty)));
        OutLog.Log("忘记密码，向服务器查询密码问题");
        yield return www;
        UIWaiting.Hide();
        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.LogWarning("Login failed " + www.error);
            UIDialog.Show("ui_charge_connection_timeout");
            yield break;
        }
        else
        {
            // Only the two reply values below get a reaction; any other error string leaves the
            // panel open with no dialog.
            ChangePasswordResult re = DataSynHelper.ToObject<ChangePasswordResult>(www.text);
            if (re.error == "error_answer")
            {
                UIDialog.Show("ui_error_answer");
            }
            else if (re.error == "success")
            {
                UIDialog.Show("ui_change_success");
                Hide();
            }
        }
    }

    IEnumerator SendCode()
    {
        
        UIWaiting.Show();
        WWW www = new WWW(PathRule.ServerRootPath + "GetEmailCode?" + string.Format("email={0}", WWW.EscapeURL(SettingData.setting.accountName ?? string.Empty)));
        yield return www;
        UIWaiting.Hide();
        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.LogWarning("Login failed " + www.error);
            UIDialog.Show("ui_charge_connection_timeout");
            yield break;
        }
        else
        {
            string re = www.text;
            // The reply is compared as raw text, not parsed; "time_is_not" shows the already-sent
            // dialog.
            if (re == "time_is_not")
            {
                UIDialog.Show("ui_code_send");
            }
            else if (re == "success")
            {
                this.SendTimeChange();
                Hide();
            }
        }
    }
    private void SendTimeChange()
    {
        // Restarts the countdown at the full period and stores the server time of this send, so a
        // reopened panel can work out how much of the period is left.
        panel.time = WorldRule.player_verification_code_time;
        PureSingleton<UIAccountMgr>.instance.change_sendTime = TimerManager.serviceTime;
        panel.Time();
    }

    public class ChangePasswordResult
    {
        public string error;
    }
}
