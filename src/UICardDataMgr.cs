/*
 * Holds the card list and slot counts the server sends and applies later changes to them. Every
 * mutator ends in Changed, which logs the list and then posts the messages, so listeners already
 * read the changed AllCardList. ChangeCard also re-points card, so an open screen sees the new
 * copy of its card.
 */
using System.Collections.Generic;

/// <summary>
/// The player's cards. Every change of the list or of a card posts Card_List_Refresh and
/// Card_Change.
/// </summary>
public class UICardDataMgr : PureSingleton<UICardDataMgr>
{
    public List<CardVo> AllCardList = new List<CardVo>();
    public int currCardLimit;
    public int buyRoleCount;
    /// <summary>
    /// The onlyId of the chosen card; the food and job screens look it up with GetCardOnly.
    /// </summary>
    public long OnSelectCard;
    /// <summary>
    /// The card whose screens are open.
    /// </summary>
    public CardVo card;
    public int UseFoodId;
    public long RoleCardId;
    public int RoleCost;

    public CardVo GetCardOnly(long onlyId)
    {
        // Null when no card has that onlyId.
        return AllCardList.Find(c => c.onlyId == onlyId);
    }

    public void SetCardData(UICardNetVo.CardListSVo vo)
    {
        // The list object from the server is taken as it is, replacing the old list whole.
        AllCardList = vo.cardList;
        currCardLimit = vo.currCardLimit;
        buyRoleCount = vo.buyRoleCount;
        Changed();
    }

    public void AddCard(CardVo card)
    {
        AllCardList.Add(card);
        Changed();
    }

    public void DeleteCard(long onlyId)
    {
        AllCardList.RemoveAll(c => c.onlyId == onlyId);
        Changed();
    }

    public void BuyPackage(UICardNetVo.BuyRolePackageSVo vo)
    {
        buyRoleCount = vo.buyRoleCount;
        currCardLimit = vo.currPackageNum;
        Changed();
    }

    /// <summary>
    /// Each card replaces the one with its onlyId (or is added).
    /// </summary>
    public void ChangeCard(List<CardVo> cards)
    {
        foreach (CardVo newCard in cards)
        {
            // For example, with cards of onlyId 5 and 9, a change to 9 overwrites index 1, and a
            // change to 12 is appended as index 2.
            int index = AllCardList.FindIndex(c => c.onlyId == newCard.onlyId);
            if (index < 0)
            {
                AllCardList.Add(newCard);
            }
            else
            {
                AllCardList[index] = newCard;
            }
            if (card != null && card.onlyId == newCard.onlyId)
            {
                card = newCard;
            }
        }
        Changed();
    }

    private void Changed()
    {
        UnityEngine.Debug.Log("cards: " + string.Join(", ", AllCardList.ConvertAll(c => c.onlyId + " " + c.name + " Lv." + c.level)));
        MessageCenter.PostMessage(EMessage.Card_List_Refresh);
        MessageCenter.PostMessage(EMessage.Card_Change);
    }
}
