/*
 * Builds and sends card-module requests over GameSocket, one static method per command. All but
 * GetCard show the waiting overlay first, which the reception hides when a reply arrives. The four
 * requests whose handlers read clientJson (ChangeEquip, ChangeCardName, UpgradeEquipStart,
 * CardFuse) pass true as the last SendMessage argument, while Cultvate and ReviveCard instead
 * store a value in UICardDataMgr for their handlers.
 */
using UnityEngine;
using UIFramework;

public class UICardRequest
{
    public static void BuyRolePackage()
    {
        UIWaiting.Show();

        // Sent with a null body; the reply's buyRoleCount drives the cost lookup in the handler.
        GameSocket.SendMessage(EPNet.ENetModule.CARD, (int)UICardCmd.BUY_ROLE_PACKAGE, null);
    }

    public static void Contract(long cardID, long monsterID,int skillpos)
    {
        UIWaiting.Show();
        // monsterID is the onlyId of the monster chosen in the learn panel, and skillpos is the
        // card's skill slot index.
        UICardNetVo.CardContractCVo vo = new UICardNetVo.CardContractCVo();
        vo.cardOnlyId = cardID;
        vo.MonsterOnlyId = monsterID;
        vo.skillPos = skillpos;
        GameSocket.SendMessage(EPNet.ENetModule.CARD, (int)UICardCmd.CARD_CONTRACT, vo);
    }

    public static void Transfer(long cardID,int transferID)
    {
        UIWaiting.Show();
        UICardNetVo.TransferCardCVo vo = new UICardNetVo.TransferCardCVo();
        vo.cardOnlyId = cardID;
        vo.transferId = transferID;

        GameSocket.SendMessage(EPNet.ENetModule.CARD, (int)UICardCmd.CARD_TRANSFER, vo);
    }

    public static void Cultvate(long cardID, int itemID, int num)
    {
        UIWaiting.Show(); 
        UICardNetVo.CultivateCardCVo vo = new UICardNetVo.CultivateCardCVo();
        // Stored before sending so the CULTIVATE_CARD handler can open the food view for this
        // item; a second cultivate sent before the first reply overwrites it.
        UICardDataMgr.instance.UseFoodId = itemID;
        vo.cardOnlyId = cardID;
        vo.item = itemID;
        vo.number = num;
        GameSocket.SendMessage(EPNet.ENetModule.CARD, (int)UICardCmd.CULTIVATE_CARD, vo);
    }

    public static void GetCard()
    {
        // Unlike the other requests, it shows no waiting overlay and sends no body.
        GameSocket.SendMessage(EPNet.ENetModule.CARD, (int)UICardCmd.GET_CARD, null);
    }

    public static void CardUpgrade(long cardID, int num)
    {
        UIWaiting.Show();
        UICardNetVo.UpgradeCardCVo vo = new UICardNetVo.UpgradeCardCVo();
        vo.cardOnlyId = cardID;
        vo.number = num;

        GameSocket.SendMessage(EPNet.ENetModule.CARD, (int)UICardCmd.UPGRADE_CARD, vo);
    }

    public static void ReviveCard(long cardId)
    {
        UIWaiting.Show();
        UICardNetVo.ResurrectionCVo vo = new UICardNetVo.ResurrectionCVo();
        vo.cardOnlyId = cardId;
        // Remembered for the IMMEDIATE_RESURRECTION handler, which removes this id from the
        // building card list on success.
        UICardDataMgr.instance.RoleCardId = cardId;

        GameSocket.SendMessage(EPNet.ENetModule.CARD, (int)UICardCmd.IMMEDIATE_RESURRECTION, vo);
    }

    public static void ChangeEquip(long card,int slot , int item)
    {
        UIWaiting.Show();
        UICardNetVo.OnEquipCVO vo = new UICardNetVo.OnEquipCVO();
        vo.cardOnlyId = card;
        vo.slots = slot;
        vo.itemId = item;
        // The true flag goes with the ON_EQUIP handler, which reads slots and itemId back from
        // clientJson.
        GameSocket.SendMessage(EPNet.ENetModule.CARD, (int)UICardCmd.ON_EQUIP, vo,true);
    }

    public static void OnDecompose(long cardId)
    {
        UIWaiting.Show();
        UICardNetVo.OnDecomposeCardCVo vo = new UICardNetVo.OnDecomposeCardCVo();
        vo.cardOnlyId = cardId;
        GameSocket.SendMessage(EPNet.ENetModule.CARD, (int)UICardCmd.DECOMPOSE_CARD, vo);
    }

    /// <summary>
    /// Parameter order is card, item, position, so UICardChangeEquipLogic passes selectID before
    /// index.
    /// </summary>
    public static void UpCrystalData(long cardID , int itemID , int pos)
    {
        UIWaiting.Show();
        UICardNetVo.UpCrystalDataCVo vo = new UICardNetVo.UpCrystalDataCVo();
        vo.itemId = itemID;
        vo.onlyCardId = cardID;
        vo.pos = pos;
        GameSocket.SendMessage(EPNet.ENetModule.CARD, (int)UICardCmd.UP_CRYSTAL, vo);
    }
    public static void DownCrystalData(long cardID ,int pos)
    {
        UIWaiting.Show();
        UICardNetVo.DownCrystalDataCVo vo = new UICardNetVo.DownCrystalDataCVo();
        vo.onlyCardId = cardID;
        vo.pos = pos;
        GameSocket.SendMessage(EPNet.ENetModule.CARD, (int)UICardCmd.DOWN_CRYSTAL, vo);
    }

    public static void ChangeCardName(long cardID ,string name)
    {
        UIWaiting.Show();
        UICardNetVo.ChangeNameCVo vo = new UICardNetVo.ChangeNameCVo();
        vo.name = name;
        vo.onlyCardId = cardID;
        GameSocket.SendMessage(EPNet.ENetModule.CARD, (int)UICardCmd.CHANGE_NAME,vo,true);
    }

    public static void DeleteSkill(long cardID, int pos)
    {
        UIWaiting.Show();
        UICardNetVo.DeleteSkillCVo vo = new UICardNetVo.DeleteSkillCVo();
        vo.onlyCardId = cardID;
        vo.skillPos = pos;
        GameSocket.SendMessage(EPNet.ENetModule.CARD, (int)UICardCmd.DELETE_SKILL, vo);
    }

    public static void UpgradeEquipStart(long cardId , int index, int equipId)
    {
        // Hides the equipment change panel itself before sending, which ChangeEquip does not do.
        MessageCenter.PostMessage(EMessage.Hide_View, EPanelID.Card_ChangeEquip);
        UIWaiting.Show();
        UICardNetVo.UpgradeEquipStartCVo vo = new UICardNetVo.UpgradeEquipStartCVo();
        vo.cardId = cardId;
        vo.slots = index;
        vo.itemId = equipId;
        GameSocket.SendMessage(EPNet.ENetModule.CARD, (int)UICardCmd.UPGRADE_EQUIP_START, vo, true);
    }

    /// <summary>
    /// cardViceId is read back from clientJson by the CARD_FUSE handler to find the card shown in
    /// the result view.
    /// </summary>
    public static void CardFuse(long cardMainId,long cardViceId, int fuseId)
    {
        UIWaiting.Show();
        UICardNetVo.CardFuseCVo vo = new UICardNetVo.CardFuseCVo();
        vo.cardMainId = cardMainId;
        vo.cardViceId = cardViceId;
        vo.fuseId = fuseId;
        GameSocket.SendMessage(EPNet.ENetModule.CARD, (int)UICardCmd.CARD_FUSE, vo, true);
    }
}
