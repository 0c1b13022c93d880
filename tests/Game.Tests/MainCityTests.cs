/*
 * Tests the main city: the first entry with its popup chain leading into the guide, guide steps
 * that depend on the player's level and saved progress, the city buttons with their module locks,
 * and the map and music set by each city or battle switch. Music reads the clip name from the
 * SoundMgr's AudioSource. Tests that start a server wait with Until; the others open panels and
 * step frames directly.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UIFramework;
using UnityEngine;
using Xunit;

public class MainCityTests : GameTest
{
    private static string Music()
    {
        return GameObject.Find("SoundMgr").GetComponent<AudioSource>().clip.name;
    }

    [Fact]
    public void FirstEntryOpensTheCityAndRunsThePopupChainIntoTheGuide()
    {
        StartServer();
        StartGame();
        // The popup appears once loading is done, so by then neither loading object is left.
        Until(() => Find("Popup") != null);
        Assert.True(Find("MainCity") != null && Find("LoadingScene") == null && Find("Loading") == null);
        Assert.Equal("Sound/main", Music());
        Assert.True(PureSingleton<UIMainCityUtil>.instance.IsInMyCity);
        Assert.Equal("Welcome to your city, my lord!", Label("Popup/Scroll View/BottomPanel/Type_Label/Label"));

        Click("Popup/Bg");
        Until(() => Find("Popup/Scroll View/BottomPanel/Type_Reward") != null);
        // Tapping the background asks the server for event 2 (module 21, command 8); the reward
        // page shows once the answer arrives.
        Assert.Contains("21 8 {\"eventId\":2}", server.ReceivedLines());
        string grid = "Popup/Scroll View/BottomPanel/Type_Reward/Grid/";
        // The three reward items show their Num labels, the first a card name and the others
        // counts; there is no fourth item.
        Assert.Equal(new[] { "Mira", "5", "1" }, new[] { 0, 1, 2 }.Select(i => Label(grid + "PART_Item" + i + "/Num")));
        Assert.Null(Find(grid + "PART_Item3"));
        Assert.True(Find("Popup/CenterView/CenterPanel/Gift0") != null && Find("Popup/CenterView/CenterPanel/Welcome0") == null);

        Click("Popup/Bg");
        Assert.Equal("The guide shows you around.", Label("Popup/Scroll View/BottomPanel/Type_Label/Label"));
        // The last popup page has no NextTp, and the next tap closes the popup and starts the
        // guide.
        Assert.Null(Find("Popup/NextTp"));
        Click("Popup/Bg");
        Assert.Null(Find("Popup"));
        Assert.Equal("This is your city. Tap to go on.", Label("Guide/Gukuang/Label"));
    }

    [Fact]
    public void GuideStepsFollowTheirOrderAndTheSavedNextGuideUntilATargetIsMissing()
    {
        StartGame();
        PlayerData.playerVo.level = 5;
        Open(EPanelID.MainCity);
        // Guide 1 is set as the next guide before StartGuide.
        PureSingleton<UIGuideDataMgr>.instance.SetNextGuideID(1);
        PureSingleton<UIGuideDataMgr>.instance.StartGuide();
        Frames(1);
        // Tapping the mask goes to the next step; tapping the center circle performs the step,
        // here opening the guide book, and moves the mask to x -300.
        Click("Guide/Mask");
        Assert.Equal("The guide book tells you how to play.", Label("Guide/Gukuang/Label"));
        Click("Guide/Mask/CenterCircle");
        Assert.True(UIManager.Instance.IsOnShowing(EPanelID.GuideBook));
        Assert.Equal("Read a topic.", Label("Guide/Gukuang/Label"));
        Assert.True(Find("Guide/Mask/CenterCircle") != null && Find("Guide/Mask").transform.localPosition.x == -300);

        // 95 frames (about 3.2 s at 1/30 s each) let the step move on by time; the progress is
        // saved as currGuide "2".
        Frames(95);
        Assert.Equal("2", PlayerData.playerVo.currGuide);
        Assert.Equal("The arena opens at level 10.", Label("Guide/Gukuang/Label"));

        // Reaching level 10 and posting a level refresh ends the guide: the Guide panel closes,
        // nothing is playing and currGuide is reset to "0".
        PlayerData.playerVo.level = 10;
        MessageCenter.PostMessage(EMessage.Locke_Level_Refresh);
        Frames(2);
        Assert.False(UIManager.Instance.IsOnShowing(EPanelID.Guide));
        Assert.False(PureSingleton<UIGuidePlayMgr>.instance.isGuidePlaying);
        Assert.Equal("0", PlayerData.playerVo.currGuide);
    }

    [Fact]
    public void ButtonsOpenTheirPanelsOrSendTheirRequestsOnlyOnceTheirModuleIsOpen()
    {
        StartServer();
        StartGame();
        Until(() => Find("MainCity") != null);
        List<EPanelID> opened = new List<EPanelID>();
        MessageCenter.AddMessage<object[]>(EMessage.Open_View, a => opened.Add((EPanelID)a[0]));
        // At level 5 only Bag, Role, Pokedex and BuyGift open panels (Role and Pokedex both open
        // CardList), BBS opens its link, and Fight is still locked.
        foreach (string b in new[] { "Bag", "Role", "Pokedex", "Fight", "Principality", "BuyGift", "Shop", "WorldBoss", "Welfare", "HireCorps", "BBS" })
        {
            Click("MainCity/Btn" + b);
        }
        Assert.Equal(new[] { EPanelID.Bag, EPanelID.CardList, EPanelID.CardList, EPanelID.BuyGift }, opened);
        Assert.True(Find("MainCity/BtnFight/Lock") != null && Find("MainCity/BtnShop/Lock") == null);
        Assert.Equal(new[] { "https://bbs.example.com/" }, Application.openedURLs);

        // A role push to level 10 with country 3 unlocks Fight, while WorldBoss stays locked.
        server.Push("2 10001 {\"level\":10,\"countryId\":3}");
        Until(() => Find("MainCity/BtnFight/Lock") == null);
        Assert.True(Find("MainCity/BtnWorldBoss/Lock") != null);
        Click("MainCity/BtnFight");
        Click("MainCity/BtnPrincipality");
        Click("MainCity/BtnHireCorps");
        // Seven opens in total: the four from before plus FindEnemy, Waiting and Principality;
        // HireCorps sends 25 1 last.
        Until(() => server.ReceivedLines().Contains("25 1 {}") && opened.Count == 7);
        Assert.Equal(new[] { EPanelID.FindEnemy, EPanelID.Waiting, EPanelID.Principality }, opened.Skip(4));
        Assert.Empty(PureSingleton<OpenViewMgr>.instance.views);
        // The first six lines are the startup requests; the lines after them come from the
        // unlocked buttons, and Principality's request carries country 3.
        Assert.Equal(new[] { "11 3 {}", "22 2 {}", "23 2 {\"countryId\":3}", "25 1 {}" }, server.ReceivedLines().Skip(6));
        Assert.True(PureSingleton<UIShopDataMgr>.instance.isOpen && PureSingleton<UIWelfareDatMgr>.instance.isOpenOnline);

        // The mark message shows the mail mark, and the reward message adds an item showing its
        // count of 3.
        MessageCenter.PostMessage(EMessage.MainMailMarkChange, true);
        GuajiRewardData reward = new GuajiRewardData();
        reward.baseId = 2001;
        reward.num = 3;
        MessageCenter.PostMessage(EMessage.Create_Guaji_Reward, reward);
        Assert.True(Find("MainCity/BtnMail/Mark") != null);
        Assert.Equal("3", Label("MainCity/Rewards/PART_Item0/Num"));
    }

    [Fact]
    public void EachCityAndBattleSwitchSetsItsMapMusicAndOwnCity()
    {
        StartGame();
        UIMainCityUtil util = PureSingleton<UIMainCityUtil>.instance;
        // Map 2 is the player's own map, where SwitchCity(3) returns later.
        PureSingleton<UIMainCityDataMgr>.instance.buildingData.mapId = 2;
        // Switching to city 4 with true leaves the main city, sets map 4 and plays pk music.
        util.SwitchCity(4, true);
        Assert.Equal(4, util.CurrentMapID);
        Assert.Equal("Sound/pk", Music());
        Assert.Null(Find("MainCity"));

        // The boss city uses map 100 and boss music.
        util.EnterBossCity();
        Assert.Equal(100, util.CurrentMapID);
        Assert.Equal("Sound/boss", Music());
        // SwitchCity(3) returns to the player's map from buildingData, which is 2, and reopens
        // MainCity without a Loading panel.
        util.SwitchCity(3);
        Assert.Equal(2, util.CurrentMapID);
        Assert.True(util.IsInMyCity && Find("MainCity") != null && Find("Loading") == null);

        // EnterCountryCity is private, so it is called by reflection; it sets map 101 and leaves
        // the player's own city.
        typeof(UIMainCityUtil).GetMethod("EnterCountryCity", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(util, null);
        Assert.Equal(101, util.CurrentMapID);
        Assert.False(util.IsInMyCity);
        Assert.Null(Find("MainCity"));
        Assert.Equal("Sound/Country", Music());
    }
}
