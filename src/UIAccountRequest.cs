using System.Collections;
using UnityEngine;

/// <summary>
/// The security-question calls to the account web service (PathRule.ServerRootPath), made for the
/// saved account.
/// </summary>
public static class UIAccountRequest
{
    public static void BindAccountQuestion(string question, string answer)
    {
        Engine.Instance.StartCoroutine(Request("BindQuestion?" + string.Format("name={0}&question={1}&answer={2}", WWW.EscapeURL(SettingData.setting.accountName ?? string.Empty), WWW.EscapeURL(question), WWW.EscapeURL(answer)), EMessage.Bind_Mibao_Success));
    }

    public static void GetEmailCode(string email)
    {
        Engine.Instance.StartCoroutine(Request("GetEmailCode?email=" + WWW.EscapeURL(email), EMessage.Send_Verification_Code));
    }

    // Posts the message on success; time_is_not means a code was sent a short while ago.
    static IEnumerator Request(string call, EMessage success)
    {
        UIWaiting.Show();
        WWW www = new WWW(PathRule.ServerRootPath + call);
        yield return www;
        UIWaiting.Hide();
        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.LogWarning("Account request failed " + www.error);
            UIDialog.Show("ui_charge_connection_timeout");
        }
        else if (www.text == "time_is_not")
        {
            UIDialog.Show("ui_code_send");
        }
        else if (www.text == "success")
        {
            MessageCenter.PostMessage(success);
        }
    }
}
