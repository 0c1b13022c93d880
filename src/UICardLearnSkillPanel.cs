/*
 * Lists the player's monster cards other than the card receiving the skill, reusing list items
 * across opens, and keeps the clicked one in OnSelectMonster. InitData must set the card and slot
 * before each show. OnShowPanel clears the pick and hides the mark every time. Clicks reach
 * OnItemClick and OnItemSelcet from outside the panel.
 */
using System.Collections.Generic;
using UIFramework;
using UnityEngine;

/// <summary>
/// Learning a skill into slot index of the card from one of the player's monster cards.
/// </summary>
public class UICardLearnSkillPanel : UIBasePanel
{
    public UIEventListener.VoidDelegate OnLearn;
    public CardVo card;
    public int index;
    public CardVo OnSelectMonster;
    private GameObject grid;
    private GameObject selected;
    private List<UICardItem> items = new List<UICardItem>();

    protected override void InitPanelProperty()
    {
        m_PanelProperty.bgMode = UIPanelBgMode.NotTransparentBg_NotEvent;
        m_PanelProperty.panelType = UIPanelType.Secondary;
    }

    protected override void OnBindPanelElements()
    {
        grid = transform.FindChildGO("Scroll View/Grid");
        selected = transform.FindChildGO("Selected");
    }

    protected override void AddDelegate()
    {
        MyEventListener.Get(transform.FindChildGO("BtnLearn")).onClick = OnLearn;
    }

    public override void InitData(object par, object par2)
    {
        card = (CardVo)par;
        // par2 must be a boxed int, or the unboxing cast throws.
        index = (int)par2;
    }

    protected override void OnShowPanel()
    {
        OnSelectMonster = null;
        selected.SetActive(false);
        // This relies on card having been set by InitData. The card itself is left out even when
        // it is a monster.
        List<CardVo> monsters = UICardDataMgr.instance.AllCardList.FindAll(c => c.CardCfg.cardType == CardType.Monster && c.onlyId != card.onlyId);
        for (int i = 0; i < monsters.Count; i++)
        {
            // Items are added one at a time and never destroyed. With 3 cached items and 5
            // monsters, two new items are made; with 2 monsters, the third item is hidden.
            if (i == items.Count)
            {
                items.Add(CardItemUtil.GetCardItem(grid));
            }
            items[i].go.SetActive(true);
            items[i].UpdateItem(monsters[i]);
        }
        for (int i = monsters.Count; i < items.Count; i++)
        {
            items[i].go.SetActive(false);
        }
        grid.GetComponent<UIGrid>().repositionNow = true;
    }

    /// <summary>
    /// Card items of other panels post the same messages: only this list's own items count. The
    /// selection mark moves onto the clicked card.
    /// </summary>
    public void OnItemClick(UICardItem item)
    {
        if (items.Contains(item))
        {
            // As a child of the item, the mark moves and hides along with it.
            selected.transform.SetParent(item.go.transform);
            selected.SetActive(true);
        }
    }

    public void OnItemSelcet(CardVo vo)
    {
        // Only an active item of this list counts, compared by reference, so a hidden item still
        // holding an old card cannot set the pick.
        if (items.Exists(i => i.go.activeSelf && i.card == vo))
        {
            OnSelectMonster = vo;
        }
    }
}
