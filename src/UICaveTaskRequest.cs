/*
 * Sends cave battle commands to the server through GameSocket. RequestBattle alone carries a body
 * and shows the waiting overlay. The four push senders send only the command id, with no body.
 */
using System;
using System.Collections.Generic;
using UIFramework;
using UnityEngine;
using GameType;
using EPNet;

public class UICaveTaskRequest
{
    public static void RequestBattle(List<Int64> battleCard, int id)
    {
        // The overlay stays up until UICaveTaskReception handles a reply other than the init push.
        UIWaiting.Show();
        CaveBattleNetVo.ToBattleCaveCVo cVo = new CaveBattleNetVo.ToBattleCaveCVo();
        cVo.taskId = id;
        cVo.onBatteList = battleCard;
        GameSocket.SendMessage(ENetModule.CAVEBATTLE, (int)CaveBattleCmd.REQUEST_BATTLE, cVo, true);
    }

    public static void PushInitBattle()
    {
        GameSocket.SendMessage(ENetModule.CAVEBATTLE, (int)CaveBattleCmd.PUSH_INIT_BATTLE, null, false);
    }

    public static void PushBattleResult()
    {
        GameSocket.SendMessage(ENetModule.CAVEBATTLE, (int)CaveBattleCmd.PUSH_BATTLE_RESULT, null, false);
    }

    public static void PushCardDead()
    {
        GameSocket.SendMessage(ENetModule.CAVEBATTLE, (int)CaveBattleCmd.PUSH_CARD_DEAD, null, false);
    }

    public static void PushMonsterDead()
    {
        GameSocket.SendMessage(ENetModule.CAVEBATTLE, (int)CaveBattleCmd.PUSH_MONSTER_DEAD, null, false);
    }


}
