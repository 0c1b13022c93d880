/*
 * Tests the first-top-up and timed-gift panels against the test server: each waits for the main
 * city, opens a panel, pushes server lines and inspects labels, data-manager state and received
 * requests. Sent sends a marker request and counts only once it is last.
 */
using System.Linq;
using UIFramework;
using Xunit;

public class TopupTests : GameTest
{
    private const string Grid = "FirstTopup/Panel/Grid/PART_Item";

    private void StartWithServer()
    {
        StartServer();
        StartGame();
        Until(() => Find("MainCity") != null);
    }

    /// <summary>
    /// Counts a request line once a later one has reached the server.
    /// </summary>
    private int Sent(string line)
    {
        // The role request with id 99 and no body reaches the server as "2 99 {}"; the count
        // relies on earlier requests arriving before this marker.
        GameSocket.SendMessage(EPNet.ENetModule.ROLE, 99, null);
        Until(() => server.ReceivedLines().Last() == "2 99 {}");
        return server.ReceivedLines().Count(l => l == line);
    }

    [Fact]
    public void FirstTopupListsItsRewardsAndItsButtonDoesWhatTheStateAllows()
    {
        StartWithServer();
        Open(EPanelID.FirstTopup);
        Assert.Equal("Mira", Label(Grid + "0/Num"));
        Assert.Equal("5", Label(Grid + "1/Num"));
        Assert.Equal("1", Label(Grid + "2/Num"));
        Assert.Null(Find(Grid + "3"));
        Assert.Equal("Top up first", Label("FirstTopup/GetBtn/Label"));
        Click("FirstTopup/GetBtn");
        Assert.Equal("Top up first", Label("OneBtnDialog/Label"));
        Assert.Equal(0, Sent("17 4 {}"));

        // Counts Change_FirstTopup notifications: the pushed state raises one and the claim a
        // second, so 2 is expected.
        int changes = 0;
        MessageCenter.AddMessage(EMessage.Change_FirstTopup, () => changes++);
        server.Push("17 3 {\"state\":1}");
        Until(() => changes == 1);
        Assert.NotNull(Find("MainCity/BtnFirstTopup/Mark"));
        Open(EPanelID.FirstTopup);
        Assert.Equal("Get", Label("FirstTopup/GetBtn/Label"));
        Click("FirstTopup/GetBtn");
        Until(() => Find("FirstTopup") == null);
        Assert.Equal("Mira", Label("GetCard/Card/Num"));
        Assert.Equal(UIFirstTopupNetVo.FirstChangeState.Already_Get, PureSingleton<UIFirstTopupDataMgr>.instance.state);
        Assert.Equal(2, changes);
        Assert.Null(Find("MainCity/BtnFirstTopup"));
        Assert.Empty(PureSingleton<UIGetCardDatMgr>.instance.cards);

        // Reopened after the claim, the button still sends one request; the reply's two card ids
        // then show one at a time, the next after BtnOK.
        Open(EPanelID.FirstTopup);
        Click("FirstTopup/GetBtn");
        Assert.Equal(1, Sent("17 4 {}"));
        server.Push("17 4 {\"result\":0,\"cards\":[101,103]}");
        Until(() => Label("GetCard/Card/Num") == "Aldric");
        Click("GetCard/BtnOK");
        Assert.Equal("Fang", Label("GetCard/Card/Num"));
    }

    [Fact]
    public void GiftListsItsDropsAndCountsDownUntilItsEnd()
    {
        StartWithServer();
        // The end is pushed as the server clock plus 2500, shown as 00:00:02; the wait lasts until
        // the stored remainingTime falls below 4000000000000.
        server.Push("17 1 {\"randomActivityItem\":{\"currRandomActivityId\":1,\"RandomActivityOpen\":true,\"remainingTime\":" + (TimerManager.serviceTime + 2500) + "}}");
        Until(() => PureSingleton<UIDiscountActivityDataMgr>.instance.randomActivityItem.remainingTime < 4000000000000);
        Open(EPanelID.BuyGift);
        Assert.Equal("Five Coin Gift", Label("BuyGift/towLabel/des1Label"));
        Assert.Equal("1", Label("BuyGift/Panel/Grid/PART_Item1/Num"));
        Assert.Equal("10", Label("BuyGift/Panel/Grid/PART_Item2/Num"));
        Assert.Null(Find("BuyGift/Panel/Grid/PART_Item3"));
        Assert.Equal("00:00:02", Label("BuyGift/DeleteTime/Label"));
        Frames(30);
        Assert.Equal("00:00:01", Label("BuyGift/DeleteTime/Label"));
        Frames(75);
        // Raising remainingTime after the countdown has run out still leaves the label at
        // 00:00:00.
        PureSingleton<UIDiscountActivityDataMgr>.instance.randomActivityItem.remainingTime += 60000;
        Frames(60);
        Assert.Equal("00:00:00", Label("BuyGift/DeleteTime/Label"));
    }

    [Fact]
    public void BuyingTheGiftEndsUnpaidWithTheStoresMessageAndOnlyAPaidOneGoesToTheServer()
    {
        StartWithServer();
        Open(EPanelID.BuyGift);
        Click("BuyGift/BuyBtn");
        Assert.Equal("Cannot connect to the store.", Label("OneBtnDialog/Label"));
        Assert.Equal(0, Sent("17 2 {\"receipt\":\"receipt gift_1\"}"));

        // paid is set only around this one click, so only its purchase completes, sends the
        // receipt and leaves no stored receipts.
        StoreKitBinding.paid = true;
        Click("BuyGift/BuyBtn");
        StoreKitBinding.paid = false;
        Until(() => server.ReceivedLines().Contains("17 2 {\"receipt\":\"receipt gift_1\"}"));
        Assert.Empty(StoreKitBinding.GetReceipts());
    }
}
