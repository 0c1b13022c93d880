/*
 * Hosts the enemy search as two views, a before-search view and a result view, plus a close button
 * that is hidden while a search runs. OnMatchStart, FindEnemyEnd, FindEnemyAgain and
 * OnMatchSuccess are message handlers that move between these states, and CheckLogicMark toggles
 * the fight-log red dot.
 */
using UIFramework;
using UnityEngine;

public class UIFindEnemyPanel : UIBasePanel
{
    internal UIFindEnemyBeforView beforeView;
    internal UIFindEnemyAfterView afterView;
    GameObject closeBtn;
    GameObject mark;
    protected override void InitPanelProperty()
    {
        m_PanelProperty.bgMode = UIPanelBgMode.NotTransparentBg_NotEvent;
        m_PanelProperty.panelType = UIPanelType.Secondary;
    }

    protected override void OnBindPanelElements()
    {
        beforeView = new UIFindEnemyBeforView(GameObjectUtil.FindChildGO(transform, "BeforFind"));
        afterView = new UIFindEnemyAfterView(GameObjectUtil.FindChildGO(transform, "AfterFind"));

        closeBtn = GameObjectUtil.FindChildGO(transform, "ClosedBtn");

        MyEventListener.Get(GameObjectUtil.FindChildGO(transform, "LogBtn")).onClick = g => MessageCenter.PostMessage(EMessage.Open_View, EPanelID.FightLog);
        MyEventListener.Get(GameObjectUtil.FindChildGO(transform, "RuleBtn")).onClick = g => MessageCenter.PostMessage(EMessage.Open_View, EPanelID.FightRule);

        mark = GameObjectUtil.FindChildGO(transform, "LogBtn/Mark");
    }

    protected override void AddDelegate()
    {
        MyEventListener.Get(closeBtn).onClick = g => Hide();
    }

    protected override void OnShowPanel()
    {
        PureSingleton<RedPointManager>.instance.CheckPkLogic();//检查战斗日志红点

        // Each show starts in the idle search state with the result view hidden, whatever state
        // the panel was left in.
        beforeView.UpdateView(false);
        afterView.HideView();
        closeBtn.SetActive(true);
    }

    public void OnMatchStart()
    {
        // The close button stays hidden until the search ends or a match is found.
        closeBtn.SetActive(false);
        afterView.HideView();
        beforeView.UpdateView(true);
    }

    public void FindEnemyEnd()
    {
        // Ends the search: the search button is back and the dot timer stops.
        beforeView.UpdateView(false);
        closeBtn.SetActive(true);
    }

    public void FindEnemyAgain()
    {
        // Passing true makes the delayed request RepeatMatchPlayer instead of MatchPlayer.
        beforeView.FineEnemy(true);
    }

    public void OnMatchSuccess()
    {
        closeBtn.SetActive(true);
        // The search ends first, which stops the dot timer, then its view is hidden.
        beforeView.UpdateView(false);
        beforeView.HideView();
        // The result view reads the matched opponent from the PK battle data manager at the moment
        // the success message arrives.
        afterView.UpdateView(PureSingleton<battle.PKBattleDataMgr>.instance.matchedData);
    }

    public void CheckLogicMark(bool value)
    {
        mark.SetActive(value);
    }
}
