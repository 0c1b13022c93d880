/*
 * Checks the UI framework pieces without a server: the loading scene and loading panel progress
 * bars, the guide book's topic list and scroll arrows, a panel's message subscriptions after it is
 * hidden, dialogs with their callbacks, and timer handler removal. Each test starts the game,
 * which runs two frames. Where a change is expected only on a later frame, the test then steps
 * frames itself.
 */
using System.Linq;
using UIFramework;
using UnityEngine;
using Xunit;

public class FrameworkTests : GameTest
{
    [Fact]
    public void StartShowsTheLoadingSceneWithATipAndTheProgress()
    {
        StartGame();
        Assert.Contains(Label("LoadingScene/Anchor/LabelTips"), BaseCfgHelper<TipsCfgHelper, TipsCfg>.instance.GetAllCfg().Select(c => c.text));
        // After the two start frames the loading scene bar stands at 0.2.
        Assert.Equal(0.2f, Find("LoadingScene/Progress Bar").GetComponent<UISlider>().value);

        UILoadingSceneLogic.UpdateProgressBarValue(0.6f, "half");
        // The new value is expected only after one more frame.
        Frames(1);
        Assert.Equal(0.6f, Find("LoadingScene/Progress Bar").GetComponent<UISlider>().value);
        Assert.EndsWith("half", Label("LoadingScene/LabelProgress"));
    }

    [Fact]
    public void LoadingPanelFollowsItsProgressFromAnyThreadAndClampsIt()
    {
        StartGame();
        Open(EPanelID.Loading);
        MessageCenter.PostMessage(EMessage.Loading_Set_Value, 0.5f, "half");
        // Posting the message on the main thread updates the bar at once, with no frame in
        // between.
        Assert.Equal(0.5f, Find("Loading/Progress Bar").GetComponent<UISlider>().value);
        // The update is made from another thread; after a frame on the main loop the value 1.3 is
        // expected clamped to 1.
        System.Threading.Thread thread = new System.Threading.Thread(() => UILoadingLogic.UpdateProgressBarValue(1.3f, "done"));
        thread.Start();
        thread.Join();
        Frames(1);
        Assert.Equal(1f, Find("Loading/Progress Bar").GetComponent<UISlider>().value);
        Assert.EndsWith("done", Label("Loading/LabelProgress"));
    }

    [Fact]
    public void GuideBookShowsTheChosenTopicAndHidesTheArrowsAtTheEnds()
    {
        StartGame();
        Open(EPanelID.GuideBook);
        string grid = "GuideBook/TapSelect/Panel/Grid/";
        // At first the topic in PART_Guidebook0/PART_Guidebook_1 is marked selected and config 1's
        // content is shown.
        Assert.True(Find(grid + "PART_Guidebook0/PART_Guidebook_1/Selected") != null);
        Assert.Equal(BaseCfgHelper<PlayGuideCfgHelper, PlayGuideCfg>.instance.GetCfg(1).Content, Label("GuideBook/Scroll View/Grid/Label"));

        // Clicking PART_Guidebook2/PART_Guidebook_2 shows config 3's content and moves the
        // Selected marker from the first topic to this one.
        Click(grid + "PART_Guidebook2/PART_Guidebook_2");
        Assert.Equal(BaseCfgHelper<PlayGuideCfgHelper, PlayGuideCfg>.instance.GetCfg(3).Content, Label("GuideBook/Scroll View/Grid/Label"));
        Assert.True(Find(grid + "PART_Guidebook2/PART_Guidebook_2/Selected") != null);
        Assert.True(Find(grid + "PART_Guidebook0/PART_Guidebook_1/Selected") == null);

        UIScrollView list = Find("GuideBook/TapSelect/Panel").GetComponent<UIScrollView>();
        // With the list's default sizes, neither arrow is shown after the drag.
        list.Drag(new Vector2(0, 0.5f));
        Assert.True(Find("GuideBook/TapSelect/aUp") == null && Find("GuideBook/TapSelect/aDown") == null);
        // Content 400 high in a 200 view can scroll; after a drag of 1 only aUp is expected, which
        // marks one end of the list.
        list.contentSize = new Vector2(400, 400);
        list.viewSize = new Vector2(200, 200);
        list.Drag(new Vector2(0, 1f));
        Assert.True(Find("GuideBook/TapSelect/aUp") != null && Find("GuideBook/TapSelect/aDown") == null);
        Click("GuideBook/BtnClose");
        Assert.Null(Find("GuideBook"));
    }

    [Fact]
    public void HiddenPanelNoLongerObservesItsMessages()
    {
        StartGame();
        Open(EPanelID.GuideBook);
        // Once hidden, the panel must not take the guide switch to config 2; reopening it still
        // shows config 1, and no Dialog panel opens.
        MessageCenter.PostMessage(EMessage.Hide_View, EPanelID.GuideBook);
        MessageCenter.PostMessage(EMessage.Guide_Switch, BaseCfgHelper<PlayGuideCfgHelper, PlayGuideCfg>.instance.GetCfg(2));
        Open(EPanelID.GuideBook);
        Assert.Equal(BaseCfgHelper<PlayGuideCfgHelper, PlayGuideCfg>.instance.GetCfg(1).Content, Label("GuideBook/Scroll View/Grid/Label"));
        Assert.False(UIManager.Instance.IsOnShowing(EPanelID.Dialog));
    }

    [Fact]
    public void DialogsRunTheirCallbacksAndClose()
    {
        StartGame();
        // A key with no text is shown as the key itself.
        UIDialog.Show("no_such_key");
        Frames(1);
        Assert.Equal("no_such_key", Label("OneBtnDialog/Label"));
        Click("OneBtnDialog/BtnOK");
        Assert.Null(Find("OneBtnDialog"));

        int ok = 0, cancel = 0;
        // The first dialog has both callbacks and its cancel runs only the cancel one; the second
        // has no cancel callback, so OK counts once and cancel closes it without counting
        // anything.
        UIDialog.ShowTwoBtn("loading_config", () => ok++, () => cancel++);
        Frames(1);
        Assert.Equal(Language.text("loading_config"), Label("Dialog/Label"));
        Click("Dialog/BtnCancel");
        UIDialog.ShowTwoBtn("sure?", () => ok++);
        Frames(1);
        Click("Dialog/BtnOK");
        Assert.Equal(1, ok);
        Assert.Equal(1, cancel);
        Assert.Null(Find("Dialog"));
        UIDialog.ShowTwoBtn("sure?", () => ok++);
        Frames(1);
        Click("Dialog/BtnCancel");
        Assert.Equal(1, ok);
        Assert.Null(Find("Dialog"));
    }

    /// <summary>
    /// Counts Tick calls for the timer test.
    /// </summary>
    private int fired;

    private void Tick()
    {
        fired++;
    }

    [Fact]
    public void TimerHandlerRemovedByANewHandlerOfTheSameMethodStops()
    {
        StartGame();
        // A 100 ms loop over 10 frames of 1/30 s (about 333 ms) fires 3 times.
        TimerBaseManager<TimerManager>.instance.DoLoop(100, new Handler(Tick));
        Frames(10);
        Assert.Equal(3, fired);
        // A new Handler over the same method removes the running one, because delegates with the
        // same target and method compare equal; the count stays at 3.
        TimerBaseManager<TimerManager>.instance.RemoveHandler(new Handler(Tick));
        Frames(10);
        Assert.Equal(3, fired);
    }
}
