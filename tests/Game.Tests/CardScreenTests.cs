/*
 * Exercises the screens reached from a card's detail tabs: the equipment and crystal picker,
 * feeding, the attribute-change screen, skill learning, class change and fusion. OpenCard starts
 * the server and the game, waits for the initial request to end, and raises the player to level 6.
 * It then opens the Role card list, the card at the given index and the named tab. Each action is
 * checked on screen and, through Sent, against the exact request line the server received: two
 * numbers followed by a JSON body. Server answers are awaited with Until before their effects are
 * read.
 */
using System.Collections.Generic;
using System.Linq;
using UIFramework;
using UnityEngine;
using Xunit;

public class CardScreenTests : GameTest
{
    /// <summary>
    /// Bag and Equip stop right before the index, so a number can be appended, as in Bag + "0" for
    /// the first bag item.
    /// </summary>
    private const string Pick = "Card_ChangeEquip/ItemStoragePanel/";
    private const string Bag = "Card_ChangeEquip/PropsList/DragPanel/Grid/PART_Item";
    private const string Equip = "Card/Equip/4Grid/PART_Equipment";
    private const string Food = "CardUseFood/Datas/";

    private void OpenCard(int index, string tap)
    {
        StartServer();
        StartGame();
        Until(() => !GameInitRequest.isInitRequest);
        // Set before the list opens; CardTests shows that the Crystal tab stays locked below level
        // 6.
        PlayerData.playerVo.level = 6;
        Open(EPanelID.CardList, CardRule.Role);
        Click("CardList/Scroll View/Grid/PART_Card" + index);
        Click("Card/Taps/" + tap);
    }

    private void Sent(string line)
    {
        // Compares whole lines as text, so the key order and spacing of each expected JSON body
        // must match what the game sends.
        Until(() => server.ReceivedLines().Contains(line));
    }

    [Fact]
    public void PickingEquipmentEquipsItOrAddsAStarOrPrompts()
    {
        OpenCard(0, "Equip");
        Click(Equip + "0");
        Click(Bag + "0");
        Click(Pick + "BtnUse");
        // Using bag item 0 on slot 0 asks to add a star rather than replace. Confirming sends slot
        // 0 with item 3001, and the +3 appears only after the server answers.
        Assert.Equal("Add a star to this equipment?", Label("Dialog/Label"));
        Click("Dialog/BtnOK");
        Sent("6 17 {\"cardId\":1,\"slots\":0,\"itemId\":3001}");
        Until(() => Label(Equip + "0/Value") == "+3");

        Click(Equip + "1");
        Click(Bag + "2");
        Click(Pick + "BtnUse");
        // The replace question is left unanswered. Slot 2 then takes the same bag item without any
        // question, and slot 1 still shows Leather Armor, so the unanswered question changed
        // nothing.
        Assert.Equal("Replace the equipped item?", Label("Dialog/Label"));
        Click(Equip + "2");
        Click(Bag + "2");
        Click(Pick + "BtnUse");
        Until(() => Label(Equip + "2/Ename") == "Oak Staff");
        Assert.Equal("Leather Armor", Label(Equip + "1/Ename"));

        Click(Equip + "3");
        // Using the picker with nothing chosen only shows a prompt.
        Click(Pick + "BtnUse");
        Assert.Equal("Pick a piece of equipment first.", Label("OneBtnDialog/Label"));
    }

    [Fact]
    public void CrystalPickerInlaysAndDeleteTakesOneOff()
    {
        OpenCard(1, "Crystal");
        Click("Card/Crystal/4Grid/PART_Equipment2");
        // A crystal slot opens the same picker with the button relabelled Inlay. The request
        // carries card 2, the picked crystal 4002 and the slot position 2.
        Assert.Equal("Inlay", Label(Pick + "BtnUse/Label"));
        Click(Bag + "1");
        Assert.Equal("Sapphire", Label(Pick + "SelectEqu/Be_EquName"));
        Click(Pick + "BtnUse");
        Sent("6 13 {\"onlyCardId\":2,\"itemId\":4002,\"pos\":2}");
        // Deleting a crystal sends its request at once with no question, unlike deleting a skill
        // further below.
        Click("Card/Crystal/4Grid/PART_Equipment1/Delete");
        Sent("6 14 {\"onlyCardId\":2,\"pos\":1}");
    }

    [Fact]
    public void PickerKeepsEquipmentAndCrystalsApart()
    {
        OpenCard(0, "Equip");
        // Opened directly. With a last argument of 1, bag item 2 is left out, and SetSelect
        // accepts crystal 4001 (Ruby) while 3001 clears the choice. With 0, item 2 is listed and
        // 4001 is not accepted, so using the picker prompts.
        Open(EPanelID.Card_ChangeEquip, 1L, 0, 3001, 1);
        UICardChangeEquipPanel panel = Find("Card_ChangeEquip").GetComponent<UICardChangeEquipPanel>();
        Assert.Null(Find(Bag + "2"));
        Assert.Equal("None", Label(Pick + "BeforEqu/Be_EquName"));
        panel.SetSelect(4001);
        panel.SetSelect(3001);
        Assert.Equal("None", Label(Pick + "SelectEqu/Be_EquName"));
        panel.SetSelect(4001);
        Assert.Equal("Ruby", Label(Pick + "SelectEqu/Be_EquName"));
        Open(EPanelID.Card_ChangeEquip, 1L, 0, 4001, 0);
        Assert.NotNull(Find(Bag + "2"));
        panel.SetSelect(4001);
        Click(Pick + "BtnUse");
        Assert.Equal("Pick a piece of equipment first.", Label("OneBtnDialog/Label"));
    }

    [Fact]
    public void StarPreviewCountsBelowTheMaxAndShowsTheBadgeAtIt()
    {
        OpenCard(0, "Equip");
        Click(Equip + "0");
        Click(Bag + "0");
        // Below the max star count, the preview shows the next count and the attribute gain it
        // brings.
        Assert.Equal("+3", Label(Pick + "SelectEqu/Be_AddTimes"));
        Assert.Equal("Attack +9", Label(Pick + "SelectEqu/Be_AddLange"));
        Assert.Null(Find(Pick + "SelectEqu/Be_MaxStar"));
        // Writes the slot's star count straight into the card data as 4, the max per the test
        // name. The next preview therefore replaces the count with the MaxStar badge, and the
        // current side shows +4.
        UICardDataMgr.instance.card.equipstartsList[0] = 4;
        Click(Pick + "BtnUse");
        // Cancelling the star question dismisses it, so the slot can be picked again and read with
        // the new count.
        Click("Dialog/BtnCancel");
        Click(Equip + "0");
        Click(Bag + "0");
        Assert.Null(Find(Pick + "SelectEqu/Be_AddTimes"));
        Assert.NotNull(Find(Pick + "SelectEqu/Be_MaxStar"));
        Assert.Equal("+4", Label(Pick + "BeforEqu/Be_AddTimes"));
    }

    [Fact]
    public void FeedingSendsTheItemAndShowsWhatItChanges()
    {
        OpenCard(1, "Data");
        Click("Card/Data/cultureBtn");
        // The item detail stays hidden until a bag item is picked.
        Assert.Null(Find("Card_UseItem/ItemStoragePanel"));
        Click("Card_UseItem/PropsList/DragPanel/Grid/PART_Item1");
        Assert.Equal("Roast Meat", Label("Card_UseItem/ItemStoragePanel/Name"));
        // A non-numeric count must not log an error. The handler keeps the last error-level
        // message and is removed right after the click, so later logs are not captured.
        Find("Card_UseItem/ItemStoragePanel/Count").GetComponent<UIInput>().value = "abc";
        string error = null;
        Application.LogCallback onLog = (m, s, t) => error = t == LogType.Error ? m : error;
        Application.logMessageReceived += onLog;
        Click("Card_UseItem/ItemStoragePanel/BtnUse");
        Application.logMessageReceived -= onLog;
        Assert.Null(error);
        Find("Card_UseItem/ItemStoragePanel/Count").GetComponent<UIInput>().value = "2";
        Click("Card_UseItem/ItemStoragePanel/BtnUse");
        // A count of 2 sends the item and the number. The answer opens the food screen showing the
        // ML change as a green +2 and closes the item detail.
        Sent("6 9 {\"cardOnlyId\":2,\"item\":2002,\"number\":2}");
        Until(() => Find("CardUseFood") != null);
        Assert.Equal("[00ff00]+2", Label(Food + "ML/AddValue"));
        Assert.Null(Find("Card_UseItem/ItemStoragePanel"));
    }

    [Fact]
    public void FoodScreenShowsOnlyTheRowsOfTheItemOrTheFusedTypes()
    {
        OpenCard(0, "Data");
        CardVo vice = UICardDataMgr.instance.GetCardOnly(4);
        // Built from a UseItemCfg, hp -3 shows in red in the TZ row with the sprite named below,
        // and lucky +2 shows in green in the XY row. The LL row, which has no change, has no
        // AddValue label.
        Open(EPanelID.CardUseFood, new CardValueData(new UseItemCfg { hp = -3, lucky = 2 }));
        Assert.Equal("[ff0000]-3", Label(Food + "TZ/AddValue"));
        Assert.Equal("箭头下降", Find(Food + "TZ/UpOrDown").GetComponent<UISprite>().spriteName);
        Assert.Equal("[00ff00]+2", Label(Food + "XY/AddValue"));
        Assert.Null(Find(Food + "LL/AddValue"));
        // Built from fused types 6 and 1 plus the vice card, JS shows +60. Exactly one AddValue
        // label is active in the whole list, so no row from the item case remains.
        Open(EPanelID.CardUseFood, new CardValueData(new List<int> { 6, 1 }, vice));
        Assert.Equal("[00ff00]+60", Label(Food + "JS/AddValue"));
        Assert.Null(Find(Food + "TZ/AddValue"));
        Assert.Single(Find("CardUseFood/Datas").GetComponentsInChildren<UILabel>(false), l => l.name == "AddValue");
    }

    [Fact]
    public void LearningNeedsAMaxLevelMonsterAndAsksBeforeReplacing()
    {
        OpenCard(0, "Skill");
        // The first monster in the list is below its max level, so learning only prompts. The
        // pushed card 9 at level 30 becomes the second entry once five cards are known.
        Click("Card/Skill/4Grid/PART_SKills2");
        Click("Card_LearnSkill/Scroll View/Grid/PART_Card0");
        Click("Card_LearnSkill/BtnLearn");
        Assert.Equal("The monster must be at its max level.", Label("OneBtnDialog/Label"));
        server.Push("6 10002 {\"onlyId\":9,\"cardId\":103,\"career\":3,\"name\":\"Grey\",\"level\":30}");
        Until(() => UICardDataMgr.instance.AllCardList.Count == 5);
        Click("Card/Skill/4Grid/PART_SKills2");
        Click("Card_LearnSkill/Scroll View/Grid/PART_Card1");
        Click("Card_LearnSkill/BtnLearn");
        // Slot 2 learns without a question, while slot 0 asks before replacing. Removing slot 1's
        // skill also asks before its request is sent.
        Sent("6 7 {\"cardOnlyId\":1,\"skillPos\":2,\"MonsterOnlyId\":9}");
        Click("Card/Skill/4Grid/PART_SKills0");
        Click("Card_LearnSkill/Scroll View/Grid/PART_Card1");
        Click("Card_LearnSkill/BtnLearn");
        Assert.Equal("Replace the skill in this slot?", Label("Dialog/Label"));
        Click("Dialog/BtnOK");
        Sent("6 7 {\"cardOnlyId\":1,\"skillPos\":0,\"MonsterOnlyId\":9}");
        Click("Card/Skill/4Grid/PART_SKills1/Delete");
        Click("Dialog/BtnOK");
        Sent("6 16 {\"onlyCardId\":1,\"skillPos\":1}");
    }

    [Fact]
    public void ClassChangeListsTheCareersTransfersAndClosesOnSuccess()
    {
        OpenCard(3, "Upgrade");
        // Only a press is sent, with no release; for this card it opens the job picker, and one
        // frame is waited before reading it.
        Find("Card/Upgrade/Grid/AddBtn").SendMessage("OnPress", true);
        Frames(1);
        string job = "Card_SelectJob/MyHeroPanel/Grid/PART_RoleTransfer";
        Assert.Equal("Archmage", Label(job + "1/Image/JobName"));
        Click(job + "0");
        // Choosing a job shows its change (+15 in TZ) and the new job name. Confirming sends the
        // transfer, and the answer closes both panels.
        Assert.Equal("+15", Label("Card_Transfer/Datas/TZ/AddValue"));
        Assert.Equal("Knight", Label("Card_Transfer/After/Image/JobName"));
        Click("Card_Transfer/AddBtn");
        Click("Dialog/BtnOK");
        Sent("6 5 {\"transferId\":1,\"cardOnlyId\":4}");
        Until(() => Find("Card_Transfer") == null && Find("Card_SelectJob") == null);
    }

    [Fact]
    public void FusionShowsTheCostsAndItsAnswerTheFusedAttributes()
    {
        OpenCard(0, "Upgrade");
        Click("Card/Upgrade/Grid/FuseBtn");
        string grid = "CardFuse/PropsList/DragPanel/Grid/PART_RoleFuse";
        // The partner list ends after entry 1 (Bram). Choosing Type3 turns NeedItem1 into a red 5.
        Assert.Equal("Bram", Label(grid + "1/PART_Card/Name"));
        Assert.Null(Find(grid + "2"));
        Assert.Equal("2", Label("CardFuse/TypePanel/NeedItem/NeedItem2/NumLabel"));
        Click("CardFuse/TypePanel/SelectedType/Type3");
        Assert.Equal("[ff0000]5", Label("CardFuse/TypePanel/NeedItem/NeedItem1/NumLabel"));
        Click(grid + "1");
        Assert.NotNull(Find(grid + "1/Selected"));
        // Confirming sends main card 1, vice card 4 and fuse type 3. The answer opens the food
        // screen with the fused gains and closes the fusion panel.
        Click("CardFuse/TypePanel/BtnConfirm");
        Sent("6 18 {\"cardMainId\":1,\"cardViceId\":4,\"fuseId\":3}");
        Until(() => Find("CardUseFood") != null);
        Assert.Equal("[00ff00]+48", Label(Food + "TZ/AddValue"));
        Assert.Equal("[00ff00]+22", Label(Food + "LQ/AddValue"));
        Assert.Null(Find("CardFuse"));

        Click("Card/Upgrade/Grid/FuseBtn");
        // When reopened, no partner is selected, and confirming before picking one sends nothing;
        // the final count of two 6 18 lines checks this.
        Assert.Null(Find(grid + "1/Selected"));
        Click("CardFuse/TypePanel/BtnConfirm");
        Click(grid + "1");
        Click("CardFuse/TypePanel/SelectedType/Type2");
        Click("CardFuse/TypePanel/BtnConfirm");
        Sent("6 18 {\"cardMainId\":1,\"cardViceId\":4,\"fuseId\":2}");
        Assert.Equal(2, server.ReceivedLines().Count(l => l.StartsWith("6 18 ")));
    }
}
