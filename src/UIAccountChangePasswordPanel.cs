/*
 * Holds the change-password view's widgets and the send-code countdown. The logic assigns the
 * three click delegates before AddDelegate binds them to buttons, and InitData stores the security
 * question that each show displays. On show, the remaining cooldown is derived from the send time
 * kept in the account manager. Time, called once per timer tick, counts the cooldown down, keeps
 * the send button grey meanwhile and restores it at zero.
 */
using UIFramework;
using UnityEngine;

public class UIAccountChangePasswordPanel : UIBasePanel
{
    public UIEventListener.VoidDelegate OnClose;
    public UIEventListener.VoidDelegate OnConfirm;
    public UIEventListener.VoidDelegate OnSend;

    private UILabel Question;
    internal UIInput InputAc;
    internal UIInput InputPsw;
    internal UIInput InputPsw2;

    public string question;

    private GameObject sendBtn;
    private UILabel sendTime;
    public long time;

    protected override void InitPanelProperty()
    {
        m_PanelProperty.bgMode = UIPanelBgMode.NotTransparentBg_NotEvent;
        m_PanelProperty.panelType = UIPanelType.Secondary;
    }

    protected override void OnBindPanelElements()
    {
        Question = transform.FindChildComponent<UILabel>("Center/Questions/Label");
        InputAc = transform.FindChildComponent<UIInput>("Center/Center/InputAc");
        InputPsw = transform.FindChildComponent<UIInput>("Center/Center/InputPsw");
        InputPsw2 = transform.FindChildComponent<UIInput>("Center/Center/InputPsw2");
        sendBtn = transform.FindChildGO("SendBtn");
        sendTime = transform.FindChildComponent<UILabel>("SendBtn/Label");
    }

    public override void InitData(object par)
    {
        // par must be non-null; its string form becomes the question label and the value the send
        // click validates.
        question = par.ToString();
    }

    protected override void AddDelegate()
    {
        MyEventListener.Get(transform.FindChildGO("btnClose")).onClick = OnClose;
        MyEventListener.Get(transform.FindChildGO("OKBtn")).onClick = OnConfirm;
        MyEventListener.Get(transform.FindChildGO("SendBtn")).onClick = OnSend;
    }

    protected override void OnShowPanel()
    {
        Question.text = question;
        ColorUtil.Colour(sendBtn);
        // The period is scaled by 1000 to match the stored times, and the remainder is divided by
        // 1000 for display; e.g. sent at 100000, period 60, now 130000 leaves 30000, so time
        // becomes 30.
        long remaining = PureSingleton<UIAccountMgr>.instance.change_sendTime +  WorldRule.player_verification_code_time * 1000 - TimerManager.serviceTime;
        // A zero send time means no code has been recorded, so no countdown runs even when the sum
        // is positive.
        if (remaining>0 && PureSingleton<UIAccountMgr>.instance.change_sendTime != 0)
        {
            time = remaining / 1000;
            this.Time();
            TimerBaseManager<TimerManager>.instance.DoLoop(1000, new Handler(Time));
        }
        else
        {
            ColorUtil.Colour(sendBtn);
            sendTime.text = Language.text("UI_Chat_sendBtn");
            // time is primed to the full period so that a later Time call counts down from it.
            time = WorldRule.player_verification_code_time;
        }
    }

    public void Time()
    {
        // At zero the button and label are restored and the loop removed; a new Handler over the
        // same method compares equal, so it matches the registered one.
        if (this.time <= 0)
        {
            ColorUtil.Colour(sendBtn);
            sendTime.text = Language.text("UI_Chat_sendBtn");
            TimerBaseManager<TimerManager>.instance.RemoveHandler(new Handler(Time));
            return;
        }
        ColorUtil.Gray(sendBtn, true);
        sendTime.text = this.time.ToString();
        // Decrements after display, so a start of 30 shows 30 down to 1, and the call after 1
        // restores the button.
        this.time--;
    }
}
