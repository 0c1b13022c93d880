/*
 * A secondary panel that compares the item now in one slot of a card with a candidate picked from
 * a bag list. ViewType 0 compares Equip items and ViewType 1 compares Crystal items. InitData must
 * run before OnShowPanel, because OnShowPanel uses the card id, slot index, current item id and
 * mode that InitData stores. OnShowPanel finds the card and fills the list for the mode. It then
 * draws the left side with SetBefore and resets the right side with SetSelect(0). SetSelect
 * records selectID, which the confirm button's OnChange handler works from.
 */
using GameType;
using UnityEngine;
using UIFramework;
using System.Collections.Generic;

public class UICardChangeEquipPanel : UIBasePanel
{
    public UIEventListener.VoidDelegate OnChange;
    internal UIBagListView listView;
    private UILabel BeforEquName;
    private UILabel BeforEquLange;
    private UILabel BeforAddTimes;
    private UILabel BeforAddLange;
    private GameObject BeforMaxStar;
    private UILabel SelectEquName;
    private UILabel SelectEquLange;
    private UILabel SelectAddTimes;
    private UILabel SelectAddLange;
    private GameObject SelectMaxStar;
    /// <summary>
    /// Item id in the slot when the panel opened. SetSelect compares against it to decide whether
    /// picking the same item previews the next star level.
    /// </summary>
    internal int beforeID;
    /// <summary>
    /// Slot position in the card's equipstartsList, used to read that slot's star count.
    /// </summary>
    internal int index;
    internal long CurrentCard;
    /// <summary>
    /// Id of the chosen candidate, or 0 when the last pick was not an item of the mode's type.
    /// </summary>
    internal int selectID;
    private UILabel Title;
    private UILabel BtnText;


    /// <summary>
    /// The mode: 0 for equipment, 1 for crystals. Any other value leaves the title, list and both
    /// sides untouched.
    /// </summary>
    public int ViewType;

    private List<GoodsSVo> equipList = new List<GoodsSVo>();
    private CardVo card;
    protected override void InitPanelProperty()
    {
        m_PanelProperty.bgMode = UIPanelBgMode.NotTransparentBg_NotEvent;
        m_PanelProperty.panelType = UIPanelType.Secondary;
    }
    protected override void OnBindPanelElements()
    {

        listView = new UIBagListView(null, GameObjectUtil.FindChildGO(transform, "PropsList/DragPanel"));

        this.BeforEquName = GameObjectUtil.FindChildComponent<UILabel>(this.transform, "ItemStoragePanel/BeforEqu/Be_EquName");

        this.BeforEquLange = GameObjectUtil.FindChildComponent<UILabel>(this.transform, "ItemStoragePanel/BeforEqu/Be_EquLange");

        this.SelectEquName = GameObjectUtil.FindChildComponent<UILabel>(this.transform, "ItemStoragePanel/SelectEqu/Be_EquName");

        this.SelectEquLange = GameObjectUtil.FindChildComponent<UILabel>(this.transform, "ItemStoragePanel/SelectEqu/Be_EquLange");

        this.Title = GameObjectUtil.FindChildComponent<UILabel>(this.transform, "ZSprite/Title/Label");

        this.BtnText = GameObjectUtil.FindChildComponent<UILabel>(this.transform, "ItemStoragePanel/BtnUse/Label");

        this.BeforAddTimes = GameObjectUtil.FindChildComponent<UILabel>(this.transform, "ItemStoragePanel/BeforEqu/Be_AddTimes");

        this.BeforAddLange = GameObjectUtil.FindChildComponent<UILabel>(this.transform, "ItemStoragePanel/BeforEqu/Be_AddLange");

        this.BeforMaxStar = GameObjectUtil.FindChildGO(this.transform, "ItemStoragePanel/BeforEqu/Be_MaxStar");

        this.SelectAddTimes = GameObjectUtil.FindChildComponent<UILabel>(this.transform, "ItemStoragePanel/SelectEqu/Be_AddTimes");

        this.SelectAddLange = GameObjectUtil.FindChildComponent<UILabel>(this.transform, "ItemStoragePanel/SelectEqu/Be_AddLange");

        this.SelectMaxStar = GameObjectUtil.FindChildGO(this.transform, "ItemStoragePanel/SelectEqu/Be_MaxStar");

    }
    protected override void AddDelegate()
    {
        // OnChange is copied into onClick when this runs, so a handler assigned to OnChange
        // afterwards is not picked up.
        MyEventListener.Get(GameObjectUtil.FindChildGO(this.transform, "ItemStoragePanel/BtnUse")).onClick = OnChange;

    }
    public override void InitData(object par, object par2, object par3, object par4)
    {
        // These are unboxing casts. par must be a boxed long and the others boxed ints, or the
        // cast throws InvalidCastException.
        CurrentCard = (long)par;
        index = (int)par2;
        beforeID = (int)par3;
        ViewType = (int)par4;
    }
    protected override void OnShowPanel()
    {
        // Find returns null when no card has this onlyId. The equipment branches of SetBefore and
        // SetSelect index card.equipstartsList, so they need a match.
        card = PureSingleton<UICardDataMgr>.instance.AllCardList.Find(a => a.onlyId == CurrentCard);
        if (ViewType == 0)
        {
            Title.text = Language.text("UI_Card_EQUTAP");
            listView.UpdateEquipList(index);

            BtnText.text = Language.text("UI_GiftBtn");
        }
        else if (ViewType == 1)
        {
            Title.text = Language.text("UI_Poke_CrystalBtn");
            listView.UpdateCrystalList();

            BtnText.text = Language.text("UI_UpCrystalBtn");
        }

        SetBefore(beforeID);
        // Passing 0 shows the empty state on the right side, unless an item config exists for id
        // 0.
        SetSelect(0);
    }
    public void SetBefore(int item)
    {
        ItemCfg itemCfg = BaseCfgHelper<ItemCfgHelper, ItemCfg>.instance.GetCfg(item);
        if (ViewType == 0)
        {
            // Any item id that has no config, or is not an Equip, shows the slot as empty.
            if (itemCfg != null && itemCfg.type == EItemType.Equip)
            {
                EquipCfg equipCfg = BaseCfgHelper<EquipCfgHelper, EquipCfg>.instance.GetCfg(itemCfg.useArg);
                // When the equipment config is missing, every left-side label keeps its previous
                // content.
                if (equipCfg != null)
                {
                    BeforEquName.text = itemCfg.name;
                    // The slot's star count picks the overload: 0 shows the plain attributes, and
                    // any other count is passed in with the attributes.
                    if (card.equipstartsList[index] != 0)
                    {
                        BeforEquLange.text = UICardUtil.GetAttribute(equipCfg, card.equipstartsList[index]);
                    }
                    else
                    {
                        BeforEquLange.text = UICardUtil.GetAttribute(equipCfg);
                    }
                    // AddTimes shows only for star counts from 1 up to one below the maximum.
                    // BeforMaxStar replaces it at exactly the maximum. AddLange shows for any
                    // nonzero count.
                    BeforAddTimes.gameObject.SetActive(card.equipstartsList[index] != 0 && card.equipstartsList[index] != WorldRule.equip_max_upgrade_starts);
                    BeforAddTimes.text = TextUtil.AddLabel(card.equipstartsList[index]);
                    BeforAddLange.gameObject.SetActive(card.equipstartsList[index] != 0);
                    // The bonus is stars times addStarVol. For example, 3 stars with addStarVol 20
                    // gives 60.
                    BeforAddLange.text = Language.text("UI_Equip_AddLange", UICardUtil.GetAttributeName((CardAttributeType)equipCfg.addStarType), card.equipstartsList[index] * equipCfg.addStarVol);
                    BeforMaxStar.SetActive(card.equipstartsList[index] == WorldRule.equip_max_upgrade_starts);
                }
            }
            else
            {
                BeforEquName.text = UICardUtil.NoneEquip();
                BeforEquLange.text = string.Empty;
                BeforAddTimes.gameObject.SetActive(false);
                BeforAddLange.gameObject.SetActive(false);
                BeforMaxStar.SetActive(false);
            }
        }
        else if (ViewType == 1)
        {
            // Crystals carry no stars, so the star widgets are hidden before the name and
            // attribute text are set.
            BeforEquLange.text = string.Empty;
            BeforAddTimes.gameObject.SetActive(false);
            BeforAddLange.gameObject.SetActive(false);
            BeforMaxStar.SetActive(false);

            if (itemCfg != null && itemCfg.type == EItemType.Crystal)
            {
                AttrPlusCfg AttrPlusCfg = BaseCfgHelper<AttrPlusCfgHelper, AttrPlusCfg>.instance.GetCfg(itemCfg.useArg);
                // When no AttrPlusCfg exists, the name label keeps its previous text, while the
                // attribute text stays cleared.
                if (AttrPlusCfg != null)
                {
                    BeforEquName.text = itemCfg.name;
                    BeforEquLange.text =UICardUtil.GetAttribute(AttrPlusCfg);

                }
            }
            else
            {
                BeforEquName.text = UICardUtil.NoneEquip();
                BeforEquLange.text = string.Empty;
            }
        }

    }
    public void SetSelect(int item)
    {
        ItemCfg itemCfg = BaseCfgHelper<ItemCfgHelper, ItemCfg>.instance.GetCfg(item);
        if (ViewType == 0)
        {
            if (itemCfg != null && itemCfg.type == EItemType.Equip)
            {
                // selectID is set before the equipment lookup. An Equip item without an EquipCfg
                // still counts as selected, although its labels keep their old text.
                selectID = item;
                EquipCfg equipCfg = BaseCfgHelper<EquipCfgHelper, EquipCfg>.instance.GetCfg(itemCfg.useArg);
                if (equipCfg != null)
                {

                    SelectEquName.text = itemCfg.name;
                    SelectEquLange.text = UICardUtil.GetAttribute(equipCfg);
                    // Re-picking the slot's own item previews one more star. For example, with 2
                    // stars and addStarVol 20, the preview shows 3 and a bonus of 60. When stars
                    // plus one equals the maximum, SelectMaxStar shows instead of SelectAddTimes.
                    // A different item hides all three widgets.
                    SelectAddTimes.gameObject.SetActive(beforeID == selectID && card.equipstartsList[index] + 1 != WorldRule.equip_max_upgrade_starts);
                    SelectAddLange.gameObject.SetActive(beforeID == selectID);
                    SelectMaxStar.SetActive(beforeID == selectID && card.equipstartsList[index] + 1 == WorldRule.equip_max_upgrade_starts);
                    if (beforeID == selectID)
                    {
                        SelectAddTimes.text = TextUtil.AddLabel(card.equipstartsList[index] + 1);
                        SelectAddLange.text = Language.text("UI_Equip_AddLange", UICardUtil.GetAttributeName((CardAttributeType)equipCfg.addStarType), (card.equipstartsList[index] + 1) * equipCfg.addStarVol);
                    }
                }
            }
            else
            {
                // Resetting to 0 marks that nothing valid is selected.
                selectID = 0;
                SelectEquName.text = UICardUtil.NoneEquip();
                SelectEquLange.text = string.Empty;
                SelectAddTimes.gameObject.SetActive(false);
                SelectAddLange.gameObject.SetActive(false);
                SelectMaxStar.SetActive(false);
            }
        }
        else if (ViewType == 1)
        {
            SelectEquLange.text = string.Empty;
            SelectAddTimes.gameObject.SetActive(false);
            SelectAddLange.gameObject.SetActive(false);
            SelectMaxStar.SetActive(false);

            if (itemCfg != null && itemCfg.type == EItemType.Crystal)
            {
                // As in the equipment branch, a Crystal item counts as selected even if its
                // AttrPlusCfg is missing.
                selectID = item;
                AttrPlusCfg AttrPlusCfg = BaseCfgHelper<AttrPlusCfgHelper, AttrPlusCfg>.instance.GetCfg(itemCfg.useArg);
                if (AttrPlusCfg != null)
                {
                    SelectEquName.text = itemCfg.name;
                    SelectEquLange.text = UICardUtil.GetAttribute(AttrPlusCfg);
                }
            }
            else
            {
                selectID = 0;
                SelectEquName.text = UICardUtil.NoneEquip();
                SelectEquLange.text = string.Empty;
            }
        }
    }
}
