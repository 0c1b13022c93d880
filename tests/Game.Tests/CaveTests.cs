/*
 * Exercises the cave task flow against a local server that is started fresh for each test. It
 * covers the battle request, the init push that fills the cave panel, the dead pushes, the result
 * push and an error answer. Every test first calls StartWithServer, so the startup requests are
 * answered before the test sends or pushes anything. StartBattle builds on that to reach a cave
 * panel that already shows card rows. Server traffic is checked as "module command json" lines,
 * and card state is read back through State.
 */
using System.Collections.Generic;
using UIFramework;
using Xunit;

public class CaveTests : GameTest
{
    /// <summary>
    /// Waits for GameInitRequest.isInitRequest to clear, so the test's own requests and pushes do
    /// not mix with the startup answers.
    /// </summary>
    private void StartWithServer()
    {
        StartServer();
        StartGame();
        Until(() => !GameInitRequest.isInitRequest);
    }

    /// <summary>
    /// Reads the card's CurrentState, which depends on the card's battle type; the tests compare it
    /// before and after pushes change that type.
    /// </summary>
    private static CardState State(long onlyId)
    {
        return UICardDataMgr.instance.GetCardOnly(onlyId).CurrentState;
    }

    /// <summary>
    /// The battle of the server's data: task 1 with cards 1 and 2, started by the push request.
    /// </summary>
    private void StartBattle()
    {
        StartWithServer();
        UICaveTaskRequest.RequestBattle(new List<long> { 1, 2 }, 1);
        UICaveTaskRequest.PushInitBattle();
        // The first card row appears only when the init push is handled while the task is waiting,
        // so its presence marks the battle as started.
        Until(() => Find("CaveMission/Cards/PART_Card1") != null);
    }

    [Fact]
    public void RequestBattleMarksTheTaskWaitingAndClosesTheTaskView()
    {
        StartWithServer();
        bool taskViewHidden = false;
        // The |= keeps the flag true once a FightMission hide has been seen, even if other panels
        // are hidden afterwards.
        MessageCenter.AddMessage<EPanelID>(EMessage.Hide_View, id => taskViewHidden |= id == EPanelID.FightMission);
        UICaveTaskRequest.RequestBattle(new List<long> { 1, 2 }, 1);
        Until(() => PureSingleton<UITaskDataMgr>.instance.isWaiting);
        // The request goes out as module 19, command 1, with the task id and the card ids in the
        // order they were given.
        Assert.Contains("19 1 {\"taskId\":1,\"onBatteList\":[1,2]}", server.ReceivedLines());
        Assert.True(taskViewHidden);
        Assert.False(UIManager.Instance.IsOnShowing(EPanelID.Waiting));
        Assert.Contains("begin 洞窟任务", TDGAMission.records);
    }

    [Fact]
    public void InitPushPutsTheTeamInTheCaveAndCreatesItsCardsOnlyWhenWaiting()
    {
        StartWithServer();
        // This push arrives before any request, so the panel opens and card 2 is marked CaveTask,
        // but no card rows are created (childCount stays 0).
        server.Push("19 10001 {\"taskId\":1,\"ourarmy\":[1,2]}");
        Until(() => UIManager.Instance.IsOnShowing(EPanelID.CaveMission));
        Assert.Equal(0, Find("CaveMission/Cards").transform.childCount);
        Assert.Equal(CardState.CaveTask, State(2));
        Assert.Equal(CardState.None, State(3));

        UICaveTaskRequest.RequestBattle(new List<long> { 1, 2 }, 1);
        Until(() => PureSingleton<UITaskDataMgr>.instance.isWaiting);
        // The same push after RequestBattle, with isWaiting now true, does create the rows.
        server.Push("19 10001 {\"taskId\":1,\"ourarmy\":[1,2]}");
        Until(() => Find("CaveMission/Cards/PART_Card1") != null);
        Assert.Equal("Wolf Den", Label("CaveMission/Task"));
        Assert.Equal("Mira", Label("CaveMission/Cards/PART_Card1/Name"));
        Assert.Equal("In a cave", Label("CaveMission/Cards/PART_Card1/State"));
        Assert.Equal("Wolf", Label("CaveMission/Monsters/PART_Card1/Name"));
    }

    [Fact]
    public void DeadPushesTakeOneCardOrMonsterOff()
    {
        StartBattle();
        UICaveTaskRequest.PushCardDead();
        UICaveTaskRequest.PushMonsterDead();
        // One monster row remains after one monster dead push; on the card side PART_Card0 is gone
        // while PART_Card1 stays.
        Until(() => Find("CaveMission/Monsters").transform.childCount == 1);
        Assert.Null(Find("CaveMission/Cards/PART_Card0"));
        Assert.Equal("Mira", Label("CaveMission/Cards/PART_Card1/Name"));
    }

    [Fact]
    public void ResultClosesThePanelShowsWinOrLostAndGivesTheCardsBackOnce()
    {
        StartBattle();
        UICaveTaskRequest.PushBattleResult();
        Until(() => UIManager.Instance.IsOnShowing(EPanelID.WinOrLost));
        Assert.False(UIManager.Instance.IsOnShowing(EPanelID.CaveMission));
        Assert.Equal("Wolf Den", Label("WinOrLost/Task"));
        Assert.Equal("Victory", Label("WinOrLost/Result"));
        Assert.Equal(CardState.None, State(1));
        Assert.Contains("completed 洞窟任务", TDGAMission.records);

        // Setting the battle type before the second result makes the card end in MonsterTask
        // rather than None, so the state given back follows the card's battleType.
        UICardDataMgr.instance.GetCardOnly(1).battleType = GameType.BattleType.MonsterTaskBattle;
        // A second result push for the same task redraws the open result panel, this time as
        // Defeat.
        server.Push("19 10002 {\"taskId\":1,\"isWin\":false}");
        Until(() => Label("WinOrLost/Result") == "Defeat");
        Assert.Equal(CardState.MonsterTask, State(1));
        Assert.Contains("failed 洞窟任务: 战力不足", TDGAMission.records);
    }

    [Fact]
    public void AnErrorAnswerShowsItsDialogAndTheTaskDoesNotWait()
    {
        StartWithServer();
        // Result 4 on command 1 is an error answer; it shows its text in a dialog and does not put
        // the task into waiting.
        server.Push("19 1 {\"result\":4,\"taskId\":1}");
        Until(() => Find("OneBtnDialog") != null);
        Assert.Equal("Not enough gold.", Label("OneBtnDialog/Label"));
        Assert.False(PureSingleton<UITaskDataMgr>.instance.isWaiting);
    }
}
