/*
 * Connects the cave mission panel's observer hooks to MessageCenter. Once observers are added,
 * card death, monster death and card creation messages reach RemoveCard, RemoveMonster and
 * CreateCardRole. The remove hook detaches the same three handlers, so the two lists must be kept
 * in step.
 */
using UIFramework;
using UnityEngine;

public class UICaveBattleLogic : UIBaseLogic<UICaveMissionPanel>
{

    protected override void InitPanel()
    {
        panel.AddObserver = () =>
        {
            MessageCenter.AddMessage<int>(EMessage.CaveMission_Card_Dead, panel.RemoveCard);
            MessageCenter.AddMessage<int>(EMessage.CaveMission_Monster_Dead, panel.RemoveMonster);
            MessageCenter.AddMessage<CardVo>(EMessage.CaveMission_CreateCard, panel.CreateCardRole);
        };
        panel.RemoveObserver = () =>
        {
            MessageCenter.RemoveMessage<int>(EMessage.CaveMission_Card_Dead, panel.RemoveCard);
            MessageCenter.RemoveMessage<int>(EMessage.CaveMission_Monster_Dead, panel.RemoveMonster);
            MessageCenter.RemoveMessage<CardVo>(EMessage.CaveMission_CreateCard, panel.CreateCardRole);
        };
    }
}
