using UIFramework;
using UnityEngine;

/// <summary>
/// Binding the security question: the question (an e-mail address, which gets a code) and its
/// answer, a quick-pick list of preset questions and the send-code button with its countdown.
/// </summary>
public class UIAccountQuestionPanel : UIBasePanel
{
    public UIEventListener.VoidDelegate OnClose;
    public UIEventListener.VoidDelegate OnConfirm;
    public UIEventListener.VoidDelegate OnQuestionSelect;

    internal UIInput InputYouQu;
    internal UIInput InputYouAn;
    internal GameObject QuickQues;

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
        InputYouQu = transform.FindChildComponent<UIInput>("Center/InputYouQu");
        InputYouAn = transform.FindChildComponent<UIInput>("Center/InputYouAn");
        QuickQues = transform.FindChildGO("QuickQues");
        sendBtn = transform.FindChildGO("SendBtn");
        sendTime = transform.FindChildComponent<UILabel>("SendBtn/Label");
        sendTime.text = Language.text("UI_Chat_sendBtn");
        // Each item of the list shows the preset question of its place.
        Transform grid = QuickQues.transform.Find("Grid");
        for (int i = 0; i < grid.childCount; i++)
        {
            new UIAccountQuestionItem(grid.GetChild(i).gameObject, this).QuestionText.text = Language.text("ui_account_question" + i);
        }
    }

    protected override void AddDelegate()
    {
        MyEventListener.Get(transform.FindChildGO("btnClose")).onClick = OnClose;
        MyEventListener.Get(transform.FindChildGO("OKBtn")).onClick = OnConfirm;
        MyEventListener.Get(sendBtn).onClick = OnQuestionSelect;
        MyEventListener.Get(transform.FindChildGO("Center/BtnQuick")).onClick = g => QuickQues.SetActive(true);
    }

    /// <summary>
    /// Called once a second: shows the seconds left and counts down; at 0 the button comes back.
    /// </summary>
    public void Time()
    {
        if (this.time <= 0)
        {
            ColorUtil.Colour(sendBtn);
            sendTime.text = Language.text("UI_Chat_sendBtn");
            TimerBaseManager<TimerManager>.instance.RemoveHandler(new Handler(Time));
            return;
        }
        ColorUtil.Gray(sendBtn, true);
        sendTime.text = this.time.ToString();
        this.time--;
    }
}
