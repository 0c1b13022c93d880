/*
 * Dispatches card-module server replies by command id. Each handler deserializes the JSON reply,
 * and on a non-success result shows the error tip and stops; on success it updates UICardDataMgr
 * and posts MessageCenter messages that the card panel logics listen for. Some handlers read
 * clientJson as the same request type that UICardRequest built, to learn which card, slot or name
 * the reply concerns. Others read context that the sending method stored in UICardDataMgr
 * beforehand (UseFoodId, RoleCardId).
 */
using EPNet;
using UnityEngine;
using System.Collections.Generic;
using mc.main;
using CEvent;
using UIFramework;
 

public class UICardReception : NetBaseReception<UICardReception>, INetReception
{
    public void ProcessNetMessage(int mCmd, string json, string clientJson)
    {
		// The waiting overlay is hidden for command ids below 10000 unless the initial game data
		// requests are in progress, which clears the overlay that most UICardRequest sends show
		// before the reply is handled.
		if (!GameInitRequest.isInitRequest && !GameInitRequest.isGettingData && mCmd < 10000) {
			UIWaiting.Hide ();
		}
        // Command ids that match no case fall through the switch and are ignored.
        UICardCmd cmd = (UICardCmd)mCmd;
        switch (cmd)
        {
            case UICardCmd.GET_CARD:
                {
                    UICardNetVo.CardListSVo vo = Util.ToObject<UICardNetVo.CardListSVo>(json);
                    if (vo.result != ResultCode.ResultCode_SUCC)
                    {
                        NetResultCode.TipResult(vo.result);
                        return;
                    }
					// GameInitRequest.Reception is called only for a successful card list, before
					// the data is stored.
					GameInitRequest.Reception ();
                    UICardDataMgr.instance.SetCardData(vo);
                }
                break;
            case UICardCmd.ADD_CARD:
                {
                    // ADD_CARD has no result check; the payload is taken as the new card itself.
                    CardVo card = Util.ToObject<CardVo>(json);
                    UICardDataMgr.instance.AddCard(card);
                }
                break;
            case UICardCmd.DELETE_CARD:
                {
                    UICardNetVo.DeleteCardSVo card = Util.ToObject<UICardNetVo.DeleteCardSVo>(json);
                    if (card.result != ResultCode.ResultCode_SUCC)
                    {
                        NetResultCode.TipResult(card.result);
                        return;
                    }
                    UICardDataMgr.instance.DeleteCard(card.cardOnlyId);
                }
                break;
            case UICardCmd.UPGRADE_CARD:
                {
                    // Upgrade and contract replies only surface failures here; on success this
                    // handler changes no local state.
                    CommonResult card = Util.ToObject<CommonResult>(json);
                    if (card.result != ResultCode.ResultCode_SUCC)
                    {
                        NetResultCode.TipResult(card.result);
                        return;
                    }
                }
                break;
            case UICardCmd.CARD_TRANSFER:
                {
                    CommonResult card = Util.ToObject<CommonResult>(json);
                    if (card.result != ResultCode.ResultCode_SUCC)
                    {
                        NetResultCode.TipResult(card.result);
                        return;
                    }
                    // Card_Transfer_Success makes both the transfer and job-selection panels hide
                    // themselves one frame later.
                    MessageCenter.PostMessage(EMessage.Card_Transfer_Success);
                }
                break;
            case UICardCmd.CARD_CONTRACT:
                {
                    CommonResult card = Util.ToObject<CommonResult>(json);
                    if (card.result != ResultCode.ResultCode_SUCC)
                    {
                        NetResultCode.TipResult(card.result);
                        return;
                    }
                }
                break;
            case UICardCmd.BUY_ROLE_PACKAGE:
                {
                    UICardNetVo.BuyRolePackageSVo card = Util.ToObject<UICardNetVo.BuyRolePackageSVo>(json);
                    if (card.result != ResultCode.ResultCode_SUCC)
                    {
                        NetResultCode.TipResult(card.result);
                        return;
                    }
                    UICardDataMgr.instance.BuyPackage(card);
                    // The analytics amount is the buyRolePackage cost configured for the
                    // buyRoleCount in the reply.
                    BuyCountCfg cfg = BuyCountCfgHelper.instance.GetCfg(card.buyRoleCount);
                    TDGAUtil.OnRecordTalkingData(cfg.buyRolePackage,"购买角色库上限");
                }
                break;
            case UICardCmd.CULTIVATE_CARD:
                {
                    CommonResult card = Util.ToObject<CommonResult>(json);
                    if (card.result != ResultCode.ResultCode_SUCC)
                    {
                        NetResultCode.TipResult(card.result);
                        return;
                    }
                    MessageCenter.PostMessage(EMessage.Card_Cultivate);
                    // UseFoodId was stored by UICardRequest.Cultvate when the request was sent, so
                    // the follow-up view shows the item just used.
                    UseItemCfg cfg = UseItemCfgHelper.instance.GetCfg(UICardDataMgr.instance.UseFoodId);
                    MessageCenter.PostMessage(EMessage.Open_View, UIFramework.EPanelID.CardUseFood, new CardValueData(cfg));
                }
                break;
            case UICardCmd.ON_EQUIP:
                {
                    CommonResult informationRes = Util.ToObject<CommonResult>(json);
                    if (informationRes.result != ResultCode.ResultCode_SUCC)
                    {
                        NetResultCode.TipResult(informationRes.result);
                        return;
                    }
                    // The reply carries only a result, so the slot and item come from clientJson,
                    // read as the OnEquipCVO that ChangeEquip sends, and are written into the
                    // cached card's equipList before equipment views refresh.
                    UICardNetVo.OnEquipCVO req = Util.ToObject<UICardNetVo.OnEquipCVO>(clientJson);
                    UICardDataMgr.instance.card.equipList[req.slots] = req.itemId;
                    MessageCenter.PostMessage(EMessage.Card_Equip_Rest);
                }
                break;
            case UICardCmd.SYN_CARDINFO:
                {
                    // Pushed card updates carry no result check and are applied directly.
                    UICardNetVo.SynCardInfoSVo vo = Util.ToObject<UICardNetVo.SynCardInfoSVo>(json);
                    UICardDataMgr.instance.ChangeCard(vo.cardSVos);
                }
                break;
            case UICardCmd.IMMEDIATE_RESURRECTION:
                {
                	CommonResult vo = Util.ToObject<CommonResult>(json);
                	if (vo.result != ResultCode.ResultCode_SUCC){
						NetResultCode.TipResult(vo.result);
                        return;
                	}
                    // RoleCardId was set by ReviveCard; the revived card is removed from the main
                    // city building card list, then Card_Rest is posted and the cost recorded.
                    PureSingleton<UIMainCityDataMgr>.instance.buildingData.cardList.Remove(UICardDataMgr.instance.RoleCardId);
                    MessageCenter.PostMessage(EMessage.Card_Rest);
                    TDGAUtil.OnRecordTalkingData(UICardDataMgr.instance.RoleCost, "卡牌复活");
                }
                break;
            case UICardCmd.DECOMPOSE_CARD:
                {
                    UICardNetVo.OnDecomposeCardSVo vo = Util.ToObject<UICardNetVo.OnDecomposeCardSVo>(json);
                    if (vo.result != ResultCode.ResultCode_SUCC)
                    {
                        NetResultCode.TipResult(vo.result);
                        return;
                    }
                    // A successful decompose shows the returned rewards.
                    UIGetItemMgr.OpenView(vo.reward);
                }
                break;
            case UICardCmd.CHANGE_NAME:
                {
                    CommonResult vo = Util.ToObject<CommonResult>(json);
                    if (vo.result != ResultCode.ResultCode_SUCC)
                    {
                        NetResultCode.TipResult(vo.result);
                        return;
                    }
                    // The new name comes from clientJson, the ChangeNameCVo sent by
                    // ChangeCardName, and is written onto the cached card found by onlyCardId
                    // before both the card view and the list are told to refresh.
                    TDGAUtil.OnRecordTalkingData(WorldRule.card_change_name_cost, "修改卡牌名字");
                    UICardNetVo.ChangeNameCVo req = Util.ToObject<UICardNetVo.ChangeNameCVo>(clientJson);
                    UICardDataMgr.instance.GetCardOnly(req.onlyCardId).name = req.name;
                    MessageCenter.PostMessage(EMessage.Card_Name_Change);
                    MessageCenter.PostMessage(EMessage.Card_List_Refresh);
                }
                break;
            case UICardCmd.DELETE_SKILL:
                {
                    // Like upgrade, these three commands only surface errors; success leaves local
                    // data untouched in this handler.
                    CommonResult vo = Util.ToObject<CommonResult>(json);
                    if (vo.result != ResultCode.ResultCode_SUCC)
                    {
                        NetResultCode.TipResult(vo.result);
                        return;
                    }
                }
                break;
            case UICardCmd.UP_CRYSTAL:
                {
                    CommonResult vo = Util.ToObject<CommonResult>(json);
                    if (vo.result != ResultCode.ResultCode_SUCC)
                    {
                        NetResultCode.TipResult(vo.result);
                        return;
                    }
                }
                break;
            case UICardCmd.DOWN_CRYSTAL:
                {
                    CommonResult vo = Util.ToObject<CommonResult>(json);
                    if (vo.result != ResultCode.ResultCode_SUCC)
                    {
                        NetResultCode.TipResult(vo.result);
                        return;
                    }
                }
                break;
            case UICardCmd.UPGRADE_EQUIP_START :
                {
                    CommonResult vo = Util.ToObject<CommonResult>(json);
                    if (vo.result != ResultCode.ResultCode_SUCC)
                    {
                        NetResultCode.TipResult(vo.result);
                        return;
                    }
                    UICardNetVo.UpgradeEquipStartCVo req = Util.ToObject<UICardNetVo.UpgradeEquipStartCVo>(clientJson);
                    // A successful star upgrade increments the cached star count for the slot
                    // taken from the UpgradeEquipStartCVo in clientJson, then equipment views
                    // refresh.
                    UICardDataMgr.instance.card.equipstartsList[req.slots]++;
                    MessageCenter.PostMessage(EMessage.Card_Equip_Rest);
                }
                break;
            case UICardCmd.CARD_FUSE:
                {
                    UICardNetVo.CardFuseSVo vo = Util.ToObject<UICardNetVo.CardFuseSVo>(json);
                    if (vo.result != ResultCode.ResultCode_SUCC)
                    {
                        NetResultCode.TipResult(vo.result);
                        return;
                    }
                    // The fuse panel is hidden before the vice card is looked up, so it closes
                    // even when the lookup below finds nothing.
                    MessageCenter.PostMessage(EMessage.Hide_View, EPanelID.CardFuse);
                    UICardNetVo.CardFuseCVo req = Util.ToObject<UICardNetVo.CardFuseCVo>(clientJson);
                    // The vice card id comes from clientJson; if that card is no longer in
                    // AllCardList, the result view is skipped and only a log line is written.
                    CardVo cardVo = UICardDataMgr.instance.AllCardList.Find((CardVo a) => { return a.onlyId == req.cardViceId; });
                    if (cardVo == null)
                    {
                        Debug.Log("CardVo Is null,The Id is " + req.cardViceId);
                        return;
                    }
                    MessageCenter.PostMessage(EMessage.Open_View, EPanelID.CardUseFood, new CardValueData(vo.propertyList, cardVo));
                }
                break;
        }
    }
}
