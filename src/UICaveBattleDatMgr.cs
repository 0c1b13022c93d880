/*
 * Keeps the current cave battle between the server's init push and its result push.
 * PushInitCaveBattle marks each card in ourarmy as being in a cave task battle, looks up the task
 * config and posts messages that open the cave mission view. PushBattleResult clears those marks
 * and the stored battle. Card and monster deaths are recorded and passed on as messages.
 */
using UIFramework;
using UnityEngine;

public class UICaveBattleDatMgr : PureSingleton<UICaveBattleDatMgr>, IDispose
{
    internal CaveBattleNetVo.PushInitCaveBattleSVo caveBattleVo;
    internal CaveTaskCfg caveTask;
    internal int cardId;
    internal int monsterId;
    public UICaveBattleDatMgr()
    {
        // Registers with DisposeDataMgr so that Dispose can drop the stored battle.
        PureSingleton<DisposeDataMgr>.instance.Add(this);
    }
    internal void PushInitCaveBattle(CaveBattleNetVo.PushInitCaveBattleSVo vo)
    {
        caveBattleVo = vo;
        vo.ourarmy.ForEach(a =>
        {
            CardVo card = PureSingleton<UICardDataMgr>.instance.GetCardOnly(a);
            // This mark is what makes CardVo.CurrentState report CaveTask for these cards until
            // PushBattleResult resets it.
            card.battleType = GameType.BattleType.CaveTaskBattle;
        });
        caveTask = BaseCfgHelper<CaveTaskCfgHelper, CaveTaskCfg>.instance.GetCfg(vo.taskId);
        MessageCenter.PostMessage(EMessage.Open_View, EPanelID.CaveMission);
        MessageCenter.PostMessage(EMessage.CaveMission_CreateFlag);
        MessageCenter.PostMessage(EMessage.Change_Reward_Position);

        // When UITaskDataMgr is waiting, the actor manager also builds the cave task cards at
        // once.
        if (PureSingleton<UITaskDataMgr>.instance.isWaiting)
        {
            PureSingleton<battle.HBattleActorMgr>.instance.CreateCaveTaskCard();
        }
    }

    internal void CardDead(int id)
    {
        cardId = id;
        MessageCenter.PostMessage(EMessage.CaveMission_Card_Dead, cardId);
    }

    internal void MonsterDead(int id)
    {
        monsterId = id;
        MessageCenter.PostMessage(EMessage.CaveMission_Monster_Dead, monsterId);
    }

    internal void PushBattleResult()
    {
        if (caveBattleVo != null)
        {
            caveBattleVo.ourarmy.ForEach(a =>
            {
                PureSingleton<UICardDataMgr>.instance.GetCardOnly(a).battleType = GameType.BattleType.NONE;
            });
            caveBattleVo = null;
        }
        MessageCenter.PostMessage(EMessage.CaveMission_Finished);
        MessageCenter.PostMessage(EMessage.Change_Reward_Position);
    }

    public void Dispose()
    {
        caveBattleVo = null;
    }
}
