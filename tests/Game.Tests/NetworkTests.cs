/*
 * Tests the socket layer against a local server. It covers the six startup requests and what their
 * answers fill in, the connect failure when no server is started, pushes that change cards, items
 * and the role, error answers shown as dialogs, routing of answers to a registered module, and the
 * values derived on a card. Every check on traffic uses the server's "module command json" lines.
 */
using System.Collections.Generic;
using System.Linq;
using EPNet;
using UIFramework;
using UnityEngine;
using Xunit;

public class NetworkTests : GameTest
{
    private void StartWithServer()
    {
        StartServer();
        StartGame();
        Until(() => !GameInitRequest.isInitRequest);
    }

    [Fact]
    public void StartSendsItsSixRequestsAndKeepsTheAnswers()
    {
        StartWithServer();
        // The server receives the startup requests in this order.
        Assert.Equal(new[] { "2 3 {}", "6 1 {}", "3 1 {}", "21 4 {}", "17 3 {}", "17 1 {}" }, server.ReceivedLines());
        // These values come from the server's copy of the data file.
        Assert.Equal(5, PlayerData.playerVo.level);
        Assert.Equal(4, UICardDataMgr.instance.AllCardList.Count);
        Assert.Equal(5, PureSingleton<UIBagDataMgr>.instance.GetItemNum(2001));
        Assert.Equal(5000, PureSingleton<UIBagDataMgr>.instance.GetItemNum(MoneyType.Gold));
        Assert.Equal(1, PureSingleton<UIMainCityDataMgr>.instance.buildingData.mapId);
        Assert.True(UIManager.Instance.IsOnShowing(EPanelID.MainCity));
    }

    [Fact]
    public void WithoutServerTheStartSaysItCannotConnect()
    {
        StartGame();
        Frames(1);
        Assert.Equal(Language.text("ui_connect_fail"), Label("OneBtnDialog/Label"));
    }

    [Fact]
    public void PushesKeepCardsGoodsAndRoleCurrent()
    {
        StartWithServer();
        int levelRefresh = 0;
        MessageCenter.AddMessage(EMessage.Locke_Level_Refresh, () => levelRefresh++);
        // The card pushes add card 9, remove card 2 (result 0) and update card 3 to level 9,
        // leaving cards 1, 3, 4 and 9.
        server.Push("6 10002 {\"onlyId\":9,\"cardId\":102,\"career\":2,\"name\":\"Nia\",\"level\":3}");
        server.Push("6 10003 {\"result\":0,\"cardOnlyId\":2}");
        server.Push("6 10001 {\"cardSVos\":[{\"onlyId\":3,\"cardId\":103,\"career\":3,\"name\":\"Fang\",\"level\":9}]}");
        // The item pushes add 2 of 2001 to the 5 already held (5 + 2 = 7), set item 2 (base 2002)
        // to 7 and remove item 3 (base 3001).
        server.Push("3 10001 {\"onlyId\":20,\"baseId\":2001,\"num\":2}");
        server.Push("3 10003 {\"onlyId\":2,\"num\":7}");
        server.Push("3 10002 {\"onlyId\":3}");
        server.Push("2 10001 {\"level\":6,\"gold\":10}");
        // Level 6 comes from the last push sent, so the test waits for it.
        Until(() => PlayerData.playerVo.level == 6);
        List<CardVo> cards = UICardDataMgr.instance.AllCardList;
        Assert.Equal(new long[] { 1, 3, 4, 9 }, cards.Select(c => c.onlyId).OrderBy(id => id));
        Assert.Equal(9, UICardDataMgr.instance.GetCardOnly(3).level);
        Assert.Equal(7, PureSingleton<UIBagDataMgr>.instance.GetItemNum(2001));
        Assert.Equal(7, PureSingleton<UIBagDataMgr>.instance.GetItemNum(2002));
        Assert.Equal(0, PureSingleton<UIBagDataMgr>.instance.GetItemNum(3001));
        Assert.Equal(10, PureSingleton<UIBagDataMgr>.instance.GetItemNum(MoneyType.Gold));
        // The level refresh fired once for the move from level 5 to 6; the gold-only push after it
        // does not fire it again.
        Assert.Equal(1, levelRefresh);
        server.Push("2 10001 {\"gold\":20}");
        Until(() => PlayerData.playerVo.gold == 20);
        Assert.Equal(1, levelRefresh);
    }

    [Fact]
    public void AnErrorAnswerShowsItsStringAndWaitingHidesOnTheAnswer()
    {
        StartWithServer();
        // Result 2 on card command 1 shows error_card_id, and the card list stays at 4.
        server.Push("6 1 {\"result\":2}");
        Until(() => Find("OneBtnDialog") != null);
        Assert.Equal(Language.text("error_card_id"), Label("OneBtnDialog/Label"));
        Assert.Equal(4, UICardDataMgr.instance.AllCardList.Count);

        UICardRequest.BuyRolePackage();
        // Waiting shows as soon as the request is sent and hides when the answer arrives, which
        // raises the card limit to 11.
        Assert.True(UIManager.Instance.IsOnShowing(EPanelID.Waiting));
        Until(() => !UIManager.Instance.IsOnShowing(EPanelID.Waiting));
        Assert.Equal(11, UICardDataMgr.instance.currCardLimit);
    }

    /// <summary>
    /// Records each answer's command and its kept client json, or "null" when none was kept.
    /// </summary>
    private class Recorder : INetReception
    {
        public List<string> got = new List<string>();

        public void ProcessNetMessage(int mCmd, string json, string clientJson)
        {
            got.Add(mCmd + " " + (clientJson ?? "null"));
        }
    }

    [Fact]
    public void AnswersGoToTheirModuleWithTheClientJsonOnlyWhenKept()
    {
        StartWithServer();
        Recorder shop = new Recorder();
        GameSocket.Register(ENetModule.SHOP, shop);
        // ChangeEquip works on the selected card, so card 2 is selected first; its slot 1 is then
        // expected to hold 3003.
        UICardDataMgr.instance.card = UICardDataMgr.instance.GetCardOnly(2);
        UICardRequest.ChangeEquip(2, 1, 3003);
        // Sent without the last argument, the client json is not kept and the answer gets null;
        // sent with true, the request's own json comes back.
        GameSocket.SendMessage(ENetModule.SHOP, 7, new UICardNetVo.DeleteSkillCVo());
        GameSocket.SendMessage(ENetModule.SHOP, 7, new UICardNetVo.DeleteSkillCVo(), true);
        Until(() => shop.got.Count == 2);
        Assert.Equal("7 null", shop.got[0]);
        Assert.Equal("7 {\"onlyCardId\":0,\"skillPos\":0}", shop.got[1]);
        Assert.Equal(3003, UICardDataMgr.instance.GetCardOnly(2).equipList[1]);
    }

    [Fact]
    public void CardValuesAddCrystalAndEquipmentStarBonuses()
    {
        StartWithServer();
        CardVo card = UICardDataMgr.instance.GetCardOnly(1);
        // These values combine the card's data with its crystal and equipment star bonuses from
        // the server's data.
        Assert.Equal(122, card.HP);
        Assert.Equal(36, card.ATK);
        Assert.Equal(8, card.MTK);
        Assert.Equal(15, card.DEF);
        Assert.Equal(0.2818, card.CoolDown, 3);
        Assert.Equal(0.48, card.Dodge, 2);
        Assert.Equal(602, card.GetBestSkillID());
        Assert.Equal(CardState.None, card.CurrentState);
        // The state follows the battle type, and isDead takes precedence over it.
        card.battleType = GameType.BattleType.CaveTaskBattle;
        Assert.Equal(CardState.CaveTask, card.CurrentState);
        card.isDead = true;
        Assert.Equal(CardState.Dead, card.CurrentState);
    }
}
