/*
 * Shows a chooser for fusing a hero card into the card passed to InitData. A looping grid lists
 * the player's other hero cards, a row of type toggles picks a fuse config, and a row of slots
 * shows the medal and items that config needs. OnBindPanelElements finds the slots and toggles by
 * numbered child names. OnShowPanel fills the grid and starts on type 1 with no card chosen.
 * RefreshTyoe and SelectCard switch the type and the chosen card, leaving cfg and SelectCardId for
 * whoever handles OnFuce.
 */
using System.Collections.Generic;
using UIFramework;
using UnityEngine;

/// <summary>
/// 卡牌注魂选择界面
/// </summary>
public class UICardSelectFusePanel : UIBasePanel
{
    private LoopGrid<UICardFuceItem, CardVo> cardList;

    /// <summary>
    /// These two lists run in parallel: slot 0 is the career medal, and slots from 1 on show the
    /// fuse config's NeedItem entries in order.
    /// </summary>
    private List<UITexture> needItemIcon = new List<UITexture>();
    private List<UILabel> needItemNum = new List<UILabel>();
    private List<UICardFuceTypeIem> typeList = new List<UICardFuceTypeIem>();

    private GameObject OkBtn;
    /// <summary>
    /// Set by InitData; OnShowPanel and RefreshTyoe read its onlyId and CareerCfg, so it must be a
    /// CardVo before the panel shows.
    /// </summary>
    public CardVo mCardVo;
    public CardFuseCfg cfg;
    public long SelectCardId;

    public UIEventListener.VoidDelegate OnFuce;

    protected override void InitPanelProperty()
    {
        m_PanelProperty.bgMode = UIPanelBgMode.NotTransparentBg_NotEvent;
        m_PanelProperty.panelType = UIPanelType.Secondary;
    }

    public override void InitData(object par)
    {
        mCardVo = par as CardVo;
    }

    protected override void OnBindPanelElements()
    {
        OkBtn = GameObjectUtil.FindChildGO(transform, "TypePanel/BtnConfirm");
        cardList = new LoopGrid<UICardFuceItem, CardVo>(
            GameObjectUtil.FindChildGO(transform, "PropsList/DragPanel/Grid"),
            "UI_Card/PART_RoleFuse",
            GameObjectUtil.FindChildComponent<UIScrollView>(transform, "PropsList/DragPanel"));
        cardList.parentPanel = this;
        cardList.SetGridMessage(102, 150, 1);
        Transform t = transform.Find("TypePanel/NeedItem");
        List<GameObject> go = new List<GameObject>();
        // Children are looked up as NeedItem1 through NeedItemN, N being the child count, so list
        // index 0 holds NeedItem1.
        for (int i = 1; i <= t.childCount; i++)
        {
            go.Add(GameObjectUtil.FindChildGO(t, "NeedItem" + i));
        }

        for (int i = 0; i < go.Count; i++)
        {
            needItemIcon.Add(GameObjectUtil.FindChildComponent<UITexture>(go[i], "Texture"));
            needItemNum.Add(GameObjectUtil.FindChildComponent<UILabel>(go[i], "NumLabel"));
        }

        Transform type = transform.Find("TypePanel/SelectedType");
        for (int i = 1; i <= type.childCount; i++)
        {
            typeList.Add(new UICardFuceTypeIem(GameObjectUtil.FindChildGO(type, "Type" + i)));
        }
    }

    protected override void OnShowPanel()
    {
        // Only Hero cards are offered, and the card being fused into is left out by comparing
        // onlyId.
        cardList.ResetData(PureSingleton<UICardDataMgr>.instance.AllCardList.FindAll(a => a.CardCfg.cardType == CardType.Hero && !(a.onlyId == mCardVo.onlyId)), true);
        needItemIcon[0].mainTexture = AssetMgr.LoadIcon(BaseCfgHelper<ItemCfgHelper, ItemCfg>.instance.GetCfg(mCardVo.CareerCfg.medal).icon);
        for (int i = 0; i < typeList.Count; i++)
        {
            typeList[i].UpdateItem(i + 1);
        }
        RefreshTyoe(1);
        SelectCard(0);
    }

    protected override void AddDelegate()
    {
        // The delegate's value is copied when AddDelegate runs, so OnFuce must be assigned before
        // then; a later assignment does not reach the button.
        MyEventListener.Get(OkBtn).onClick = OnFuce;
    }

    /// <summary>
    /// Highlights the toggle with this id, loads the CardFuseCfg with the same id and rewrites each
    /// slot's count. A count gets the NGUI colour prefix [ff0000] when the bag holds less:
    /// needMedal 5 with 3 medals in the bag shows [ff0000]5, while 5 or more shows plain 5.
    /// </summary>
    public void RefreshTyoe(int id)
    {
        typeList.ForEach(a => a.Select(id == a.id));
        cfg = BaseCfgHelper<CardFuseCfgHelper, CardFuseCfg>.instance.GetCfg(id);
        needItemNum[0].text = PureSingleton<UIBagDataMgr>.instance.GetItemNum(mCardVo.CareerCfg.medal) >= cfg.needMedal ? cfg.needMedal.ToString() : "[ff0000]" + cfg.needMedal;
        // Slot i shows NeedItem[i - 1], so a config may list at most one fewer item than there are
        // slots.
        for (int i = 1; i <= cfg.NeedItem.Count; i++)
        {
            needItemIcon[i].mainTexture = AssetMgr.LoadIcon(BaseCfgHelper<ItemCfgHelper, ItemCfg>.instance.GetCfg(cfg.NeedItem[i - 1].item).icon);
            needItemNum[i].text = PureSingleton<UIBagDataMgr>.instance.GetItemNum(cfg.NeedItem[i - 1].item) >= cfg.NeedItem[i - 1].num ? cfg.NeedItem[i - 1].num.ToString() : "[ff0000]" + cfg.NeedItem[i - 1].num;
        }
        // Slots past this type's items are emptied, so none keeps an earlier type's need.
        for (int i = cfg.NeedItem.Count + 1; i < needItemIcon.Count; i++)
        {
            needItemIcon[i].mainTexture = null;
            needItemNum[i].text = string.Empty;
        }
    }

    /// <summary>
    /// A cardId of 0 clears every selection and SelectCardId and grays the confirm button.
    /// </summary>
    public void SelectCard(long cardId)
    {
        if (cardId == 0)
        {
            cardList.ForeachItem(a => a.Selected(false));
            ColorUtil.Gray(OkBtn, true);
            SelectCardId = 0;
        }
        else
        {
            cardList.ForeachItem(a => a.Selected(cardId == a.mCardVo.onlyId));
            ColorUtil.Colour(OkBtn);
            SelectCardId = cardId;
        }
    }
}
