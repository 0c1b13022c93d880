/*
 * Covers the card list and the card detail: list modes, the detail tabs, levelling up by holding
 * the add button, server pushes that redraw open screens, and the decompose, rename, slot purchase
 * and revive requests. OpenCard starts the server and the game, waits for the initial request to
 * finish, opens the Role list and clicks the card at the given index. From there each test clicks
 * by path and reads labels. Hold presses AddBtn, lets the given number of frames pass and releases
 * it. Sent waits until the server has received an exact request line.
 */
using System.Linq;
using UIFramework;
using UnityEngine;
using Xunit;

public class CardTests : GameTest
{
    private const string Grid = "CardList/Scroll View/Grid/PART_Card";
    private const string AddBtn = "Card/Upgrade/Grid/AddBtn";

    private void OpenCard(int index)
    {
        StartServer();
        StartGame();
        Until(() => !GameInitRequest.isInitRequest);
        Open(EPanelID.CardList, CardRule.Role);
        Click(Grid + index);
    }

    private void Hold(int frames)
    {
        // Press and release are sent as separate OnPress messages, with the given frames passing
        // between them.
        Find(AddBtn).SendMessage("OnPress", true);
        Frames(frames);
        Find(AddBtn).SendMessage("OnPress", false);
    }

    private void Sent(string line)
    {
        Until(() => server.ReceivedLines().Contains(line));
    }

    [Fact]
    public void ListShowsCardsOrCareersAndOpensThem()
    {
        OpenCard(1);
        // The label is count/limit: four cards of ten. A pushed new card adds entry 4 and raises
        // the label to 5/10 without reopening the list.
        Assert.Equal("4/10", Label("CardList/Count/Label"));
        Assert.Equal("Mira", Label("Card/Info/StarsAndName/Name"));
        server.Push("6 10002 {\"onlyId\":9,\"cardId\":102,\"career\":2,\"name\":\"Nia\",\"level\":3}");
        Until(() => Find(Grid + 4) != null);
        Assert.Equal("Nia", Label(Grid + "4/Name"));
        Assert.Equal("5/10", Label("CardList/Count/Label"));

        // In Pokedex mode the count is hidden and entries are careers; clicking one opens the
        // Pokedex panel instead of the card detail.
        Open(EPanelID.CardList, CardRule.Pokedex);
        Assert.Null(Find("CardList/Count"));
        Assert.Equal("Archmage", Label(Grid + "4/Name"));
        Click(Grid + 3);
        Assert.Equal("Knight", Label("Pokedex/CenterPart/StarsAndName/Job"));
        Assert.Equal("60", Label("Pokedex/CenterPart/Datas/TZ/Value"));
    }

    [Fact]
    public void DetailShowsEachTabOfTheCard()
    {
        OpenCard(0);
        // Card 0 is at its level cap, so the add button reads Max level. Each tab click swaps the
        // shown group; the Upgrade group is gone once Data is shown.
        Assert.Equal("Lv.30/30", Label("Card/Info/StarsAndName/Level/Label"));
        Assert.Equal("122", Label("Card/Upgrade/Datas/HP/Value"));
        Assert.Equal("Max level", Label(AddBtn + "/Label"));
        Assert.NotNull(Find("Card/Upgrade/Grid/FuseBtn"));
        Click("Card/Taps/Data");
        Assert.Null(Find("Card/Upgrade"));
        Assert.Equal("60", Label("Card/Data/Datas/TZ/Value"));
        Click("Card/Taps/Equip");
        Assert.Equal("Leather Armor", Label("Card/Equip/4Grid/PART_Equipment1/Ename"));
        Click("Card/Taps/Skill");
        Assert.Equal("Shield Bash", Label("Card/Skill/4Grid/PART_SKills1/Sname"));
        // The Crystal tab opens only at player level 6, so the level is set before clicking it.
        PlayerData.playerVo.level = 6;
        Click("Card/Taps/Crystal");
        Assert.Equal("Ruby", Label("Card/Crystal/4Grid/PART_Equipment0/Ename"));

        Click("Card/BtnClose");
        Click(Grid + 1);
        Assert.Equal("340/1440", Label("Card/Info/StarsAndName/Exp/ExpNum"));
        // The bar fill is the experience ratio, 340 / 1440 ≈ 0.2361, compared to 4 decimal places.
        Assert.Equal(340f / 1440, Find("Card/Info/StarsAndName/Exp/ExpEmptyBar/ExpFullBar").GetComponent<UISprite>().fillAmount, 4);
    }

    [Fact]
    public void TabsStayLockedBelowTheirModuleLevel()
    {
        OpenCard(0);
        // The player starts below level 6, so Crystal carries a lock and clicking it shows
        // nothing. A pushed level of 6 removes the lock without reopening.
        Assert.NotNull(Find("Card/Taps/Crystal/Lock"));
        Assert.Null(Find("Card/Taps/Skill/Lock"));
        Click("Card/Taps/Crystal");
        Assert.Null(Find("Card/Crystal"));
        server.Push("2 10001 {\"level\":6}");
        Until(() => Find("Card/Taps/Crystal/Lock") == null);
        Click("Card/Taps/Crystal");
        Assert.NotNull(Find("Card/Crystal"));
    }

    [Fact]
    public void StarsRaiseTheirAttributeAndSlotsPastTheListsAreEmpty()
    {
        OpenCard(3);
        Click("Card/Taps/Equip");
        string slot = "Card/Equip/4Grid/PART_Equipment1/";
        // With 3 stars the slot shows +3 and the attributes 14 and 40. GetAttribute for equipment
        // 2 at 3 stars gives the same values, one per line.
        Assert.Equal("14", Label(slot + "Atyp1/Value"));
        Assert.Equal("40", Label(slot + "Atyp2/Value"));
        Assert.Equal("+3", Label(slot + "Value"));
        Assert.Equal("Defense +14\nHP +40", UICardUtil.GetAttribute(BaseCfgHelper<EquipCfgHelper, EquipCfg>.instance.GetCfg(2), 3));
        Click("Card/Taps/Skill");
        // Slot 3 lies past the card's skill and crystal lists, so it shows as empty (NoEqu, None).
        Assert.NotNull(Find("Card/Skill/4Grid/PART_SKills3/NoEqu"));
        PlayerData.playerVo.level = 6;
        Click("Card/Taps/Crystal");
        Assert.Equal("None", Label("Card/Crystal/4Grid/PART_Equipment3/Ename"));
    }

    [Fact]
    public void BestSkillSkipsEmptyAndUnknownSlotsAndIsKept()
    {
        CardVo card = new CardVo();
        // The values 0 and 999 are skipped as empty and unknown. Of 601 and 604 the result is 604,
        // and it stays 604 after 601 becomes 603.
        card.skill.AddRange(new[] { 0, 999, 601, 604 });
        Assert.Equal(604, card.GetBestSkillID());
        card.skill[2] = 603;
        Assert.Equal(604, card.GetBestSkillID());
    }

    [Fact]
    public void HoldingAddSendsTheLevelsGathered()
    {
        OpenCard(2);
        // The first 20-frame hold sends 1 level. With team experience raised to 5000, a 40-frame
        // hold sends 3, and the card then shows level 11.
        Hold(20);
        Sent("6 4 {\"cardOnlyId\":3,\"number\":1}");
        PlayerData.playerVo.teamExp = 5000;
        Hold(40);
        Sent("6 4 {\"cardOnlyId\":3,\"number\":3}");
        Assert.Equal("Lv.11/30", Label("Card/Info/StarsAndName/Level/Label"));

        Click("Card/BtnClose");
        Click(Grid + 1);
        // With team experience at 800, card 1 cannot level and only a dialog shows. Card 0 is at
        // max and sends nothing, yet it stays the selected card (1). The count of two 6 4 lines
        // shows that only the two earlier holds reached the server.
        PlayerData.playerVo.teamExp = 800;
        Hold(20);
        Assert.Equal("Not enough team experience.", Label("OneBtnDialog/Label"));
        Click("Card/BtnClose");
        Click(Grid + 0);
        Hold(20);
        Assert.Equal(1, UICardDataMgr.instance.OnSelectCard);
        Assert.Equal(2, server.ReceivedLines().Count(l => l.StartsWith("6 4 ")));
    }

    [Fact]
    public void CardInfoPushRedrawsTheOpenDetail()
    {
        OpenCard(2);
        // A card push for the open card updates both the detail and its list entry.
        server.Push("6 10001 {\"cardSVos\":[{\"onlyId\":3,\"cardId\":103,\"career\":3,\"name\":\"Fang\",\"level\":12,\"equipstartsList\":[0,0,0,0]}]}");
        Until(() => Label("Card/Info/StarsAndName/Level/Label") == "Lv.12/30");
        Assert.Equal("Lv.12", Label(Grid + "2/Level"));
    }

    [Fact]
    public void DecomposeAsksThenShowsTheReward()
    {
        OpenCard(1);
        Click("Card/Info/BtnDecompose");
        // The detail closes as soon as OK is clicked, before the server answers. The reward panel
        // then shows a count of 3 and the second item's icon.
        Click("Dialog/BtnOK");
        Assert.Null(Find("Card"));
        Sent("6 12 {\"cardOnlyId\":2}");
        Until(() => Find("GetItem") != null);
        Assert.Equal("3", Label("GetItem/Grid/PART_Item0/Num"));
        Assert.Equal("Icons/item_hero_medal", Find("GetItem/Grid/PART_Item1/Icon").GetComponent<UITexture>().mainTexture.name);
    }

    [Fact]
    public void RenameSendsTheNameAndItsAnswerRenamesTheCard()
    {
        OpenCard(3);
        Click("Card/Info/StarsAndName/BtnName");
        Find("ChanegePlayerName/Input").GetComponent<UIInput>().value = "Ser Bram";
        Click("ChanegePlayerName/BtnOK");
        // The rename request goes out, and its answer renames the detail, the list entry and the
        // stored card.
        Sent("6 15 {\"onlyCardId\":4,\"name\":\"Ser Bram\"}");
        Until(() => Label("Card/Info/StarsAndName/Name") == "Ser Bram");
        Assert.Equal("Ser Bram", Label(Grid + "3/Name"));
        Assert.Equal("Ser Bram", UICardDataMgr.instance.GetCardOnly(4).name);

        Click("Card/Info/StarsAndName/BtnName");
        // With an empty name the label ends up as Bram again.
        Find("ChanegePlayerName/Input").GetComponent<UIInput>().value = "";
        Click("ChanegePlayerName/BtnOK");
        Until(() => Label("Card/Info/StarsAndName/Name") == "Bram");
    }

    [Fact]
    public void BuyingASlotAsksItsPriceAndRaisesTheLimit()
    {
        OpenCard(0);
        Click("Card/BtnClose");
        PlayerData.playerVo.diamonds = 50;
        Click("CardList/Count/BtnAdd");
        // The slot costs 100 diamonds. With only 50 the purchase is refused, and Assert.Single
        // checks that only the later purchase reached the server, raising the limit to 11.
        Assert.Equal("Buy one more card slot for 100 diamonds?", Label("Dialog/Label"));
        Click("Dialog/BtnOK");
        Assert.Equal("Not enough diamonds.", Label("OneBtnDialog/Label"));
        PlayerData.playerVo.diamonds = 300;
        Click("CardList/Count/BtnAdd");
        Click("Dialog/BtnOK");
        Until(() => Label("CardList/Count/Label") == "4/11");
        Assert.Single(server.ReceivedLines(), "6 8 {}");
    }

    [Fact]
    public void ReviveTakesTheCardOffTheBuilding()
    {
        OpenCard(0);
        int rest = 0;
        // Counts Card_Rest messages. Revive is awaited until one arrives, after which the
        // building's card list is empty.
        MessageCenter.AddMessage(EMessage.Card_Rest, () => rest++);
        UICardRequest.ReviveCard(3);
        Until(() => rest == 1);
        Assert.Empty(PureSingleton<UIMainCityDataMgr>.instance.buildingData.cardList);
    }
}
