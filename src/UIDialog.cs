using UIFramework;

/// <summary>
/// Dialogs: Show opens the one-button dialog, ShowTwoBtn the OK / Cancel dialog. The content is
/// a string key or text that is already translated.
/// </summary>
public static class UIDialog
{
    public static void Show(string key)
    {
        MessageCenter.PostMessage(EMessage.Open_View, EPanelID.OneBtnDialog, Language.text(key));
    }

    public static void ShowTwoBtn(string content, EventDelegate.Callback ok, EventDelegate.Callback cancel = null)
    {
        MessageCenter.PostMessage(EMessage.Open_View, EPanelID.Dialog, Language.text(content), ok, cancel);
    }
}

/// <summary>
/// The Dialog and OneBtnDialog panels: a text, an OK button and, on the Dialog, a Cancel button.
/// </summary>
public class UIDialogPanel : UIBasePanel
{
    public UILabel content;
    public EventDelegate.Callback ok;
    public EventDelegate.Callback cancel;
    public UIEventListener.VoidDelegate OnOK;
    public UIEventListener.VoidDelegate OnCancel;

    protected override void InitPanelProperty()
    {
        m_PanelProperty.bgMode = UIPanelBgMode.NotTransparentBg_NotEvent;
        m_PanelProperty.panelType = UIPanelType.Dialog;
    }

    protected override void OnBindPanelElements()
    {
        content = transform.FindChildComponent<UILabel>("Label");
    }

    protected override void AddDelegate()
    {
        MyEventListener.Get(transform.FindChildGO("BtnOK")).onClick = OnOK;
        if (transform.FindChildGO("BtnCancel") != null)
        {
            MyEventListener.Get(transform.FindChildGO("BtnCancel")).onClick = OnCancel;
        }
    }

    public override void InitData(object par)
    {
        InitData(par, null, null);
    }

    public override void InitData(object par, object par2, object par3)
    {
        content.text = (string)par;
        ok = par2 as EventDelegate.Callback;
        cancel = par3 as EventDelegate.Callback;
    }
}

public class UIDialogLogic : UIBaseLogic<UIDialogPanel>
{
    protected override void InitPanel()
    {
        panel.OnOK = g =>
        {
            EventDelegate.Callback ok = panel.ok;
            Hide();
            if (ok != null)
            {
                ok();
            }
        };
        panel.OnCancel = g =>
        {
            EventDelegate.Callback cancel = panel.cancel;
            Hide();
            if (cancel != null)
            {
                cancel();
            }
        };
    }
}
