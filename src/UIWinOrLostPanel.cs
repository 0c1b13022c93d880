using UIFramework;

/// <summary>
/// The result of a cave battle: the task and whether it was won. A click on the background
/// closes it.
/// </summary>
public class UIWinOrLostPanel : UIBasePanel
{
    UILabel taskName;
    UILabel result;

    protected override void InitPanelProperty()
    {
        m_PanelProperty.bgMode = UIPanelBgMode.NotTransparentBg_Event;
        m_PanelProperty.panelType = UIPanelType.Secondary;
    }

    protected override void OnBindPanelElements()
    {
        taskName = GameObjectUtil.FindChildComponent<UILabel>(transform, "Task");
        result = GameObjectUtil.FindChildComponent<UILabel>(transform, "Result");
    }

    /// <summary>
    /// The task id, whether it was won, and the kind of battle (1, not used here).
    /// </summary>
    public override void InitData(object par, object par2, object par3)
    {
        taskName.text = BaseCfgHelper<CaveTaskCfgHelper, CaveTaskCfg>.instance.GetCfg((int)par).name;
        result.text = Language.text((bool)par2 ? "ui_win" : "ui_lost");
    }
}
