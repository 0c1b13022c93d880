/*
 * Drives the enemy-search panel against the test server, with every test starting the server and
 * game, waiting for init, then opening the panel. Each test clicks, advances frames and checks
 * labels, buttons and how often an exact request line reached the server.
 */
using System.Linq;
using UIFramework;
using UnityEngine;
using Xunit;

public class PvpTests : GameTest
{
    /// <summary>
    /// Prefix of the pre-search part, joined with child names to form the paths given to Find,
    /// Click and Label.
    /// </summary>
    private const string Before = "FindEnemy/BeforFind/";

    /// <summary>
    /// Counts exact matches among the lines received at the moment of the call, without waiting for
    /// anything still being sent.
    /// </summary>
    private int Sent(string request)
    {
        return server.ReceivedLines().Count(l => l == request);
    }

    private void OpenSearch()
    {
        StartServer();
        StartGame();
        Until(() => !GameInitRequest.isInitRequest);
        Open(EPanelID.FindEnemy);
    }

    [Fact]
    public void SearchShowsTheOpponentAndSearchingAgainSendsTheRepeatRequest()
    {
        OpenSearch();
        Click(Before + "FindingBtn");
        Assert.Null(Find("FindEnemy/ClosedBtn"));
        Assert.True(Find(Before + "donghua/FX_ss/zhuang").GetComponent<TweenRotation>().isPlaying);
        string tips = Language.text("ui_findEnemy_tips");
        Frames(7);
        Assert.Equal(tips + ".", Label(Before + "Label"));
        Frames(40);
        Assert.Equal(tips, Label(Before + "Label"));
        // After 47 frames no search request has gone out; one is expected only after 75 more
        // frames and the wait.
        Assert.Equal(0, Sent("20 1 {}"));
        Frames(75);
        Until(() => Find("FindEnemy/AfterFind") != null);
        Assert.Equal(1, Sent("20 1 {}"));
        Assert.Equal("Rival", Label("FindEnemy/AfterFind/Name"));
        Assert.NotNull(Find("FindEnemy/ClosedBtn"));

        Click("FindEnemy/AfterFind/AgainBtn");
        Assert.Null(Find("FindEnemy/AfterFind"));
        Frames(121);
        Until(() => Find("FindEnemy/AfterFind") != null);
        Assert.Equal("Challenger", Label("FindEnemy/AfterFind/Name"));
        Assert.Equal(1, Sent("20 6 {}"));
    }

    [Fact]
    public void TooLittleGoldShowsTheMoneyDialogAndSendsNothing()
    {
        OpenSearch();
        // Gold is lowered after the panel opens and before the click, so the click meets the
        // shortage check.
        PlayerData.playerVo.gold = 50;
        Click(Before + "FindingBtn");
        Assert.Equal(Language.text("ui_not_enough_Gold"), Label("OneBtnDialog/Label"));
        Frames(150);
        Assert.Equal(0, Sent("20 1 {}"));
        Assert.NotNull(Find("FindEnemy/ClosedBtn"));
    }

    [Fact]
    public void NoMatchGivesBackTheCloseButtonAndANewRecordLightsTheLogMark()
    {
        OpenSearch();
        Click(Before + "FindingBtn");
        // A zero result pushed from the server means no match, which brings back the close and
        // search buttons and no result view.
        server.Push("20 1 {\"result\":0}");
        Until(() => Find("FindEnemy/ClosedBtn") != null);
        Assert.Null(Find("FindEnemy/AfterFind"));
        Assert.NotNull(Find(Before + "FindingBtn"));
        Assert.Null(Find("FindEnemy/LogBtn/Mark"));
        server.Push("20 10004 {}");
        Until(() => Find("FindEnemy/LogBtn/Mark") != null);
    }
}
