/*
 * Builds one CardItemData per owned card or per career, depending on rule, and fills a pool of
 * reused UICardItem widgets. Item i shows data i. New items are made only when the pool runs out,
 * and spare ones are hidden rather than destroyed. InitData has to set rule before the panel
 * shows, because OnShowPanel refreshes at once.
 */
using System.Collections.Generic;
using UIFramework;
using UnityEngine;

/// <summary>
/// The card list: the player's cards and their count against the limit (CardRule.Role), or the
/// careers of the pokedex (CardRule.Pokedex). A click opens the card or the career.
/// </summary>
public class UICardListPanel : UIBasePanel
{
    public UIEventListener.VoidDelegate OnClose;
    public UIEventListener.VoidDelegate OnAdd;
    private CardRule rule;
    private GameObject grid;
    private GameObject count;
    private UILabel countLabel;
    private List<UICardItem> items = new List<UICardItem>();

    protected override void InitPanelProperty()
    {
        m_PanelProperty.bgMode = UIPanelBgMode.NotTransparentBg_NotEvent;
        m_PanelProperty.panelType = UIPanelType.First;
    }

    protected override void OnBindPanelElements()
    {
        grid = transform.FindChildGO("Scroll View/Grid");
        count = transform.FindChildGO("Count");
        countLabel = transform.FindChildComponent<UILabel>("Count/Label");
    }

    protected override void AddDelegate()
    {
        MyEventListener.Get(transform.FindChildGO("BtnClose")).onClick = OnClose;
        MyEventListener.Get(transform.FindChildGO("Count/BtnAdd")).onClick = OnAdd;
    }

    public override void InitData(object par)
    {
        rule = (CardRule)par;
    }

    protected override void OnShowPanel()
    {
        OnRefresh();
    }

    public void OnRefresh()
    {
        // Role lists AllCardList; any other rule lists every career config.
        List<CardItemData> datas = rule == CardRule.Role
            ? UICardDataMgr.instance.AllCardList.ConvertAll(c => new CardItemData(c))
            : BaseCfgHelper<CareerCfgHelper, CareerCfg>.instance.GetAllCfg().ConvertAll(c => new CardItemData(c));
        for (int i = 0; i < datas.Count; i++)
        {
            // The pool grows by one when the index reaches its size, e.g. 5 items and 7 datas
            // create items 5 and 6.
            if (i == items.Count)
            {
                items.Add(CardItemUtil.GetCardItem(grid, new CardItemNture(true)));
            }
            items[i].go.SetActive(true);
            items[i].UpdateItem(datas[i]);
        }
        for (int i = datas.Count; i < items.Count; i++)
        {
            items[i].go.SetActive(false);
        }
        count.SetActive(rule == CardRule.Role);
        // The count text is written even in pokedex mode, where its parent is hidden.
        countLabel.text = TextUtil.GetProgressText(UICardDataMgr.instance.AllCardList.Count, UICardDataMgr.instance.currCardLimit, false);
        // This makes the grid lay out its children again after items were shown or hidden.
        grid.GetComponent<UIGrid>().repositionNow = true;
    }

    /// <summary>
    /// Card items of other panels post the same message: only this list's own items count.
    /// </summary>
    public void OnItemClick(UICardItem item)
    {
        if (!items.Contains(item))
        {
            return;
        }
        // Career items have a null card, so pokedex mode opens the career held in the item's data
        // instead.
        if (rule == CardRule.Role)
        {
            MessageCenter.PostMessage(EMessage.Open_View, EPanelID.Card, item.card);
        }
        else
        {
            MessageCenter.PostMessage(EMessage.Open_View, EPanelID.Pokedex, item.data.Caree);
        }
    }
}
