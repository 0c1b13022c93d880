/*
 * Tests the principality screens: creating a city, calling an attack, city and country info, the
 * team list, and the big map with its pushes and drag. StartWithServer sets the player's country
 * to 1 once startup is done, and the create request carries that country. OpenMap waits until the
 * third city row exists, so map clicks find their objects. UntilSent waits for an exact line to
 * reach the server.
 */
using System.Linq;
using UIFramework;
using UnityEngine;
using Xunit;

public class PrincipalityTests : GameTest
{
    private void StartWithServer()
    {
        StartServer();
        StartGame();
        Until(() => !GameInitRequest.isInitRequest);
        PlayerData.playerVo.countryId = 1;
    }

    private void OpenMap()
    {
        StartWithServer();
        Open(EPanelID.MaxMap);
        Until(() => Find("MaxMap/Map/PART_City2") != null);
    }

    private void UntilSent(string line)
    {
        Until(() => server.ReceivedLines().Contains(line));
    }

    [Fact]
    public void CreatingACitySendsTheChosenSlotWithThePlayersCountry()
    {
        StartWithServer();
        // The panel is opened with 3 and type 1, which is shown as Village; Create_City_OnClick
        // then picks slot 4.
        Open(EPanelID.CreateCity, 3, 1);
        Assert.Equal("Village", Label("CreateCity/LabelType"));
        MessageCenter.PostMessage(EMessage.Create_City_OnClick, 4);
        Assert.Equal("4", Label("CreateCity/LabelIndex"));
        Click("CreateCity/BtnCreate");
        // The create request carries the player's country 1, slot 4 and type 1, and the panel
        // closes after it is sent.
        UntilSent("23 5 {\"countryId\":1,\"index\":4,\"type\":1}");
        Until(() => Find("CreateCity") == null);
    }

    [Fact]
    public void MissingDiamondsAreToldBeforeMissingHonorAndNothingIsSent()
    {
        StartWithServer();
        // With no honor, type 2 reports missing diamonds and type 3 reports missing honor.
        PlayerData.playerVo.honor = 0;
        Open(EPanelID.CreateCity, 3, 2);
        Click("CreateCity/BtnCreate");
        Assert.Equal(Language.text("ui_not_enough_Diamonds"), Label("OneBtnDialog/Label"));
        Open(EPanelID.CreateCity, 3, 3);
        Click("CreateCity/BtnCreate");
        Assert.Equal(Language.text("ui_not_enough_Honor"), Label("OneBtnDialog/Label"));
        Frames(5);
        // After five frames the server still has no create line.
        Assert.DoesNotContain(server.ReceivedLines(), l => l.StartsWith("23 5"));
    }

    [Fact]
    public void CallingAnAttackClosesThePanelAndSendsTheCity()
    {
        StartWithServer();
        // The arguments are country 2, slot 1 and city 12; the panel closes on the click and the
        // request carries all three.
        Open(EPanelID.CallAttackCity, 2, 1, 12);
        Click("CallAttackCity/BtnCall");
        Assert.Null(Find("CallAttackCity"));
        UntilSent("23 7 {\"countryId\":2,\"index\":1,\"cityId\":12}");
    }

    [Fact]
    public void CityInfoFromTheMapMenuRedrawsAfterABuildPush()
    {
        OpenMap();
        Click("MaxMap/Map/PART_City1");
        Click("MaxMap/Menu/BtnInfo");
        Assert.Equal("3", Label("CityInfo/LabelLevel"));
        // The build push for city 12 at level 4 redraws the open info panel.
        server.Push("23 14 {\"city\":{\"cityId\":12,\"name\":\"Stonegate\",\"level\":4}}");
        Until(() => Label("CityInfo/LabelLevel") == "4");
    }

    [Fact]
    public void LookTeamShowsTheTeamAndAPushRedrawsIt()
    {
        OpenMap();
        Click("MaxMap/BtnLookTeam");
        Until(() => Find("CityAttItam") != null);
        Assert.Equal("Ulric", Label("CityAttItam/Grid/PART_AttItem1/LabelName"));
        // A team push with one member replaces the two rows, leaving only PART_AttItem0.
        server.Push("23 10002 {\"teamList\":[{\"name\":\"Brenna\",\"level\":9}]}");
        Until(() => Find("CityAttItam/Grid/PART_AttItem1") == null);
        Assert.Equal("Brenna", Label("CityAttItam/Grid/PART_AttItem0/LabelName"));
    }

    [Fact]
    public void CountryInfoRedrawsWhenTheCountryArrives()
    {
        StartWithServer();
        Open(EPanelID.PrincipalityInfo);
        // The label changes once the country answer arrives.
        UIPrincipalityRequest.GetCountryInfo(1);
        Until(() => Label("PrincipalityInfo/LabelName") == "Northmark");
        Assert.Equal("Tester", Label("PrincipalityInfo/LabelKing"));
    }

    [Fact]
    public void BigMapChoosesACityAttacksTheDefendedOneAndDragsToTheCitiesInView()
    {
        OpenMap();
        Click("MaxMap/Map/PART_City2");
        Assert.NotNull(Find("MaxMap/Map/PART_City2/Chose"));
        Assert.Equal("Ravenhold", Label("MaxMap/Menu/LabelName"));
        // The attack stores country 2 and city 12, then the reward button sends 24 2 for city 12
        // and 23 11.
        Click("MaxMap/BtnAttack");
        Assert.Equal(2, PureSingleton<battle.CountryBattleDataMgr>.instance.AttackCountry);
        Assert.Equal(12, PureSingleton<battle.CountryBattleDataMgr>.instance.AttackCityId);
        Click("MaxMap/BtnReward");
        UntilSent("24 2 {\"cityId\":12}");
        UntilSent("23 11 {}");

        // Dragging by (-800, -300) and ending the drag asks for cities around x 800, y 300, the
        // negated offset; the answer removes PART_City2 and closes the menu.
        Find("MaxMap/Map").SendMessage("OnDrag", new Vector2(-800, -300));
        Find("MaxMap/Map").SendMessage("OnDragEnd");
        UntilSent("23 15 {\"x\":800,\"y\":300}");
        Until(() => Find("MaxMap/Map/PART_City2") == null);
        Assert.Null(Find("MaxMap/Menu"));
        Assert.Equal("Ironmoor", Label("MaxMap/Map/PART_City0/LabelName"));
        // The defended city is out of view now: the attack finds no city and sends nothing.
        Click("MaxMap/BtnAttack");
        Frames(5);
        // Only the earlier 24 2 line exists.
        Assert.Single(server.ReceivedLines(), l => l.StartsWith("24 2"));
    }

    [Fact]
    public void MapPushesRedrawTheCitiesAndTheDefendedCityAndAnErrorKeepsThem()
    {
        OpenMap();
        // City 11 gets state 1, city 16 is added, city 13 is removed, and 23 8 marks 16 as
        // defended with state 2, which LabelDefen then shows.
        server.Push("23 10001 {\"city\":{\"cityId\":11,\"name\":\"Oakford\",\"state\":1}}");
        server.Push("23 10003 {\"city\":{\"cityId\":16,\"name\":\"Newhaven\"}}");
        server.Push("23 10003 {\"isDestroy\":true,\"city\":{\"cityId\":13}}");
        server.Push("23 8 {\"city\":{\"cityId\":16,\"name\":\"Newhaven\",\"state\":2}}");
        Until(() => Label("MaxMap/LabelDefen") == "16");
        Assert.Equal(Language.text("city_state_1"), Label("MaxMap/Map/PART_City0/LabelState"));
        Assert.Equal(Language.text("city_state_2"), Label("MaxMap/Map/PART_City2/LabelState"));
        Assert.Null(Find("MaxMap/Map/PART_City3"));
        // 23 9 clears the defended city, so the label shows 0 and city 16 goes back to state 0.
        server.Push("23 9 {\"city\":{\"cityId\":16,\"name\":\"Newhaven\"}}");
        Until(() => Label("MaxMap/LabelDefen") == "0");
        Assert.Equal(Language.text("city_state_0"), Label("MaxMap/Map/PART_City2/LabelState"));

        // An error result on the city list request shows a dialog, and the cities already drawn
        // stay.
        server.Push("23 15 {\"result\":2,\"cityList\":[]}");
        Until(() => Find("OneBtnDialog") != null);
        Assert.Equal("Newhaven", Label("MaxMap/Map/PART_City2/LabelName"));
    }
}
