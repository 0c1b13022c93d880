/*
 * Decodes cave battle replies and pushes from JSON according to the command id and hands each to
 * the matching code. A REQUEST_BATTLE reply starts the cave task on success, or shows the result
 * tip on failure. PUSH_INIT_BATTLE and the death pushes go to UICaveBattleDatMgr.
 * PUSH_BATTLE_RESULT hides the mission view, opens the win or lose view and clears the battle
 * state. Mission begin, completion and failure are also reported through TDGAMission.
 */
using UIFramework;
using UnityEngine;

namespace battle
{
    public class UICaveTaskReception : NetBaseReception<UICaveTaskReception>, INetReception
    {

        public void ProcessNetMessage(int mCmd, string json, string clientJson)
        {
            CaveBattleCmd cmd = (CaveBattleCmd)mCmd;
            // Every command except the init push hides the waiting overlay that RequestBattle
            // shows.
            if (cmd != CaveBattleCmd.PUSH_INIT_BATTLE)
            {
                UIWaiting.Hide();
            }
            // Command ids not listed below pass through with no action.
            switch (cmd)
            {
                case CaveBattleCmd.REQUEST_BATTLE:
                    CaveBattleNetVo.ToBattleCaveSVo battleVo = Util.ToObject<CaveBattleNetVo.ToBattleCaveSVo>(json);
                    // On failure only the tip is shown, and task state and views are left
                    // unchanged.
                    if (battleVo.result != ResultCode.ResultCode_SUCC)
                    {
                        NetResultCode.TipResult(battleVo.result);
                        return;
                    }
                    PureSingleton<UITaskDataMgr>.instance.OnTaskCaveTask(battleVo.taskId);
                    TDGAMission.OnBegin("洞窟任务");
                    MessageCenter.PostMessage(EMessage.Hide_View, EPanelID.FightMission);
                    break;
                case CaveBattleCmd.PUSH_INIT_BATTLE:
                    CaveBattleNetVo.PushInitCaveBattleSVo initVo = Util.ToObject<CaveBattleNetVo.PushInitCaveBattleSVo>(json);
                    PureSingleton<UICaveBattleDatMgr>.instance.PushInitCaveBattle(initVo);
                    break;
                case CaveBattleCmd.PUSH_BATTLE_RESULT:

                    PushBattleResult resultVo = Util.ToObject<PushBattleResult>(json);
                    MessageCenter.PostMessage(EMessage.Hide_View, EPanelID.CaveMission);
                    MessageCenter.PostMessage(EMessage.Open_View, EPanelID.WinOrLost, resultVo.taskId, resultVo.isWin, 1);
                    // The views are switched before the battle state is cleared, so the cards'
                    // battleType is reset after the result view opens.
                    PureSingleton<UICaveBattleDatMgr>.instance.PushBattleResult();
                    if (resultVo.isWin)
                    {
                        TDGAMission.OnCompleted("洞窟任务");
                    }
                    else
                    {
                        TDGAMission.OnFailed("洞窟任务", "战力不足");
                    }
                    break;
                case CaveBattleCmd.PUSH_CARD_DEAD:
                    CaveBattleNetVo.PushCardDeadSVo cardDeadVo = Util.ToObject<CaveBattleNetVo.PushCardDeadSVo>(json);
                    PureSingleton<UICaveBattleDatMgr>.instance.CardDead(cardDeadVo.cardId);
                    break;
                case CaveBattleCmd.PUSH_MONSTER_DEAD:
                    CaveBattleNetVo.PushMonsterDeadSVo monsterDeadVo = Util.ToObject<CaveBattleNetVo.PushMonsterDeadSVo>(json);
                    PureSingleton<UICaveBattleDatMgr>.instance.MonsterDead(monsterDeadVo.monsterId);
                    break;
            }
        }
    }
}
