/// <summary>
/// Subscribes the find-enemy panel to five messages while it is observed, and unsubscribes the same
/// handlers on removal. Match start, success, end and repeat each drive one panel method, and the
/// bool red-point check toggles the fight-log mark. Each Remove call must mirror its Add call in
/// message and type arguments.
/// </summary>
public class UIFindEnemyLogic : UIBaseLogic<UIFindEnemyPanel>
{
    protected override void InitPanel()
    {
        panel.AddObserver = delegate
        {
            MessageCenter.AddMessage(EMessage.PVP_OnMatchPlayer_Start, panel.OnMatchStart);
            MessageCenter.AddMessage(EMessage.PVP_OnMatchPlayer_Success, panel.OnMatchSuccess);
            MessageCenter.AddMessage<bool>(EMessage.Redpoint_Pk_Logic_Check, panel.CheckLogicMark);

            MessageCenter.AddMessage(EMessage.PVP_Match_End, panel.FindEnemyEnd);
            MessageCenter.AddMessage(EMessage.PvP_Find_Again, panel.FindEnemyAgain);
        };

        panel.RemoveObserver = delegate
        {
            MessageCenter.RemoveMessage(EMessage.PVP_OnMatchPlayer_Start, panel.OnMatchStart);
            MessageCenter.RemoveMessage(EMessage.PVP_OnMatchPlayer_Success, panel.OnMatchSuccess);
            MessageCenter.RemoveMessage<bool>(EMessage.Redpoint_Pk_Logic_Check, panel.CheckLogicMark);

            MessageCenter.RemoveMessage(EMessage.PVP_Match_End, panel.FindEnemyEnd);
            MessageCenter.RemoveMessage(EMessage.PvP_Find_Again, panel.FindEnemyAgain);
        };
    }
}
