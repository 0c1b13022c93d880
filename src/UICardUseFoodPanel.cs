/*
 * Shows the selected card's six attributes and its satisfaction value, each attribute with an
 * optional signed change and an up or down arrow. The card comes from UICardDataMgr, and the
 * changes come from the CardValueData passed to InitData. When that data carries an item config,
 * each nonzero item field is shown. When it does not, the attribute types listed in data.type are
 * shown with values from data.fuceCard. OnBindPanelElements must run before OnShowPanel, since
 * every label and sprite is looked up there.
 */
using UIFramework;
using UnityEngine;

/// <summary>
/// 使用食物的面板
/// </summary>
public class UICardUseFoodPanel : UIBasePanel
{
    /// <summary>
    /// Set by InitData. A parameter of any other type leaves it null, and OnShowPanel then logs and
    /// stops after hiding the change rows.
    /// </summary>
    private CardValueData data;

    /// <summary>
    /// The card read from UICardDataMgr on the latest showing.
    /// </summary>
    CardVo card;
    //卡牌属性
    UILabel manzuValue;
    /// <summary>
    /// Each attribute row has a Value label, an AddValue label and an UpOrDown sprite, bound below
    /// to child paths with the same two-letter prefix.
    /// </summary>
    UILabel TZValue;
    UILabel TZChangeValue;
    UISprite TZChangeSpr;
    UILabel LLValue;
    UILabel LLChangeValue;
    UISprite LLChangeSpr;
    UILabel LQValue;
    UILabel LQChangeValue;
    UISprite LQChangeSpr;
    UILabel JSValue;
    UILabel JSChangeValue;
    UISprite JSChangeSpr;
    UILabel MLValue;
    UILabel MLChangeValue;
    UISprite MLChangeSpr;
    UILabel XYValue;
    UILabel XYChangeValue;
    UISprite XYChangeSpr;
    protected override void InitPanelProperty()
    {
        m_PanelProperty.bgMode = UIPanelBgMode.NotTransparentBg_Event;
        m_PanelProperty.panelType = UIPanelType.Secondary;
    }

    protected override void OnBindPanelElements()
    {
        manzuValue = GameObjectUtil.FindChildComponent<UILabel>(transform, "Manzhu/Value");
        TZValue = GameObjectUtil.FindChildComponent<UILabel>(transform, "Datas/TZ/Value");
        TZChangeValue = GameObjectUtil.FindChildComponent<UILabel>(transform, "Datas/TZ/AddValue");
        TZChangeSpr = GameObjectUtil.FindChildComponent<UISprite>(transform, "Datas/TZ/UpOrDown");
        LLValue = GameObjectUtil.FindChildComponent<UILabel>(transform, "Datas/LL/Value");
        LLChangeValue = GameObjectUtil.FindChildComponent<UILabel>(transform, "Datas/LL/AddValue");
        LLChangeSpr = GameObjectUtil.FindChildComponent<UISprite>(transform, "Datas/LL/UpOrDown");
        LQValue = GameObjectUtil.FindChildComponent<UILabel>(transform, "Datas/LQ/Value");
        LQChangeValue = GameObjectUtil.FindChildComponent<UILabel>(transform, "Datas/LQ/AddValue");
        LQChangeSpr = GameObjectUtil.FindChildComponent<UISprite>(transform, "Datas/LQ/UpOrDown");
        JSValue = GameObjectUtil.FindChildComponent<UILabel>(transform, "Datas/JS/Value");
        JSChangeValue = GameObjectUtil.FindChildComponent<UILabel>(transform, "Datas/JS/AddValue");
        JSChangeSpr = GameObjectUtil.FindChildComponent<UISprite>(transform, "Datas/JS/UpOrDown");
        MLValue = GameObjectUtil.FindChildComponent<UILabel>(transform, "Datas/ML/Value");
        MLChangeValue = GameObjectUtil.FindChildComponent<UILabel>(transform, "Datas/ML/AddValue");
        MLChangeSpr = GameObjectUtil.FindChildComponent<UISprite>(transform, "Datas/ML/UpOrDown");
        XYValue = GameObjectUtil.FindChildComponent<UILabel>(transform, "Datas/XY/Value");
        XYChangeValue = GameObjectUtil.FindChildComponent<UILabel>(transform, "Datas/XY/AddValue");
        XYChangeSpr = GameObjectUtil.FindChildComponent<UISprite>(transform, "Datas/XY/UpOrDown");

    }

    public override void InitData(object par)
    {
        data = par as CardValueData;
    }

    /// <summary>
    /// HideAll runs before the selected card is checked, so with no card no change row shows.
    /// </summary>
    protected override void OnShowPanel()
    {
        HideAll();
        if (PureSingleton<UICardDataMgr>.instance.card == null)
        {
            return;
        }
        if (data == null)
        {
            OutLog.Log("UseItemCfg Is Null");
            return;
        }

        if (PureSingleton<UICardDataMgr>.instance.card == null) return;
        card = PureSingleton<UICardDataMgr>.instance.card;
        // Base values are filled before either branch, so they show whichever source supplies the
        // changes.
        TZValue.text = card.physique.ToString();
        LLValue.text = card.power.ToString();
        LQValue.text = card.deft.ToString();
        JSValue.text = card.solid.ToString();
        MLValue.text = card.magic.ToString();
        XYValue.text = card.lucky.ToString();
        manzuValue.text = card.meet.ToString();

        // With no item config, the changes come from fuceCard, limited to the types in data.type.
        // Each listed type reveals its row even when its change is 0.
        if (data.itemCfg == null)
        {  
            for (int i = 0; i < data.type.Count; i++)
            {
                // Types outside the six attributes reach default and show nothing; a repeated type
                // rewrites the same row.
                switch ((CardAttributeType)data.type[i])
                {
                    case CardAttributeType.Physique:
                        TZChangeValue.gameObject.SetActive(true);
                        TZChangeSpr.gameObject.SetActive(true);
                        TZChangeValue.text = ValueChange(data.fuceCard.physique);
                        TZChangeSpr.spriteName = SprChange(data.fuceCard.physique);
                        break;
                    case CardAttributeType.Solid:
                        JSChangeValue.gameObject.SetActive(true);
                        JSChangeSpr.gameObject.SetActive(true);
                        JSChangeValue.text = ValueChange(data.fuceCard.solid);
                        JSChangeSpr.spriteName = SprChange(data.fuceCard.solid);
                        break;
                    case CardAttributeType.Power:
                        LLChangeValue.gameObject.SetActive(true);
                        LLChangeSpr.gameObject.SetActive(true);
                        LLChangeValue.text = ValueChange(data.fuceCard.power);
                        LLChangeSpr.spriteName = SprChange(data.fuceCard.power);
                        break;
                    case CardAttributeType.Magic:
                        MLChangeValue.gameObject.SetActive(true);
                        MLChangeSpr.gameObject.SetActive(true);
                        MLChangeValue.text = ValueChange(data.fuceCard.magic);
                        MLChangeSpr.spriteName = SprChange(data.fuceCard.magic);
                        break;
                    case CardAttributeType.Deft:
                        LQChangeValue.gameObject.SetActive(true);
                        LQChangeSpr.gameObject.SetActive(true);
                        LQChangeValue.text = ValueChange(data.fuceCard.deft);
                        LQChangeSpr.spriteName = SprChange(data.fuceCard.deft);
                        break;
                    case CardAttributeType.Lucky:
                        XYChangeValue.gameObject.SetActive(true);
                        XYChangeSpr.gameObject.SetActive(true);
                        XYChangeValue.text = ValueChange(data.fuceCard.lucky);
                        XYChangeSpr.spriteName = SprChange(data.fuceCard.lucky);
                        break;
                    default:
                        break;
                }
            }
        }
        else
        {
            // The item's hp field drives the physique (TZ) row and mp drives the magic (ML) row. A
            // field of 0 leaves its row hidden from HideAll.
            if (data.itemCfg.hp != 0)
            {
                TZChangeValue.gameObject.SetActive(true);
                TZChangeSpr.gameObject.SetActive(true);
                TZChangeValue.text = ValueChange(data.itemCfg.hp);
                TZChangeSpr.spriteName = SprChange(data.itemCfg.hp);
            }
            if (data.itemCfg.solid != 0)
            {
                JSChangeValue.gameObject.SetActive(true);
                JSChangeSpr.gameObject.SetActive(true);
                JSChangeValue.text = ValueChange(data.itemCfg.solid);
                JSChangeSpr.spriteName = SprChange(data.itemCfg.solid);
            }
            if (data.itemCfg.power != 0)
            {
                LLChangeValue.gameObject.SetActive(true);
                LLChangeSpr.gameObject.SetActive(true);
                LLChangeValue.text = ValueChange(data.itemCfg.power);
                LLChangeSpr.spriteName = SprChange(data.itemCfg.power);
            }
            if (data.itemCfg.mp != 0)
            {
                MLChangeValue.gameObject.SetActive(true);
                MLChangeSpr.gameObject.SetActive(true);
                MLChangeValue.text = ValueChange(data.itemCfg.mp);
                MLChangeSpr.spriteName = SprChange(data.itemCfg.mp);
            }
            if (data.itemCfg.deft != 0)
            {
                LQChangeValue.gameObject.SetActive(true);
                LQChangeSpr.gameObject.SetActive(true);
                LQChangeValue.text = ValueChange(data.itemCfg.deft);
                LQChangeSpr.spriteName = SprChange(data.itemCfg.deft);
            }
            if (data.itemCfg.lucky != 0)
            {
                XYChangeValue.gameObject.SetActive(true);
                XYChangeSpr.gameObject.SetActive(true);
                XYChangeValue.text = ValueChange(data.itemCfg.lucky);
                XYChangeSpr.spriteName = SprChange(data.itemCfg.lucky);
            } 
        }
    }

    void HideAll() 
    {
        // Resets all twelve change widgets so rows from an earlier showing do not linger.
        TZChangeValue.gameObject.SetActive(false);
        TZChangeSpr.gameObject.SetActive(false);
        LLChangeValue.gameObject.SetActive(false);
        LLChangeSpr.gameObject.SetActive(false);
        LQChangeValue.gameObject.SetActive(false);
        LQChangeSpr.gameObject.SetActive(false);
        JSChangeValue.gameObject.SetActive(false);
        JSChangeSpr.gameObject.SetActive(false);
        MLChangeValue.gameObject.SetActive(false);
        MLChangeSpr.gameObject.SetActive(false);
        XYChangeValue.gameObject.SetActive(false);
        XYChangeSpr.gameObject.SetActive(false);
    }
    private string SprChange(int  value)
    {   
        
        // Only values above 0 get the up arrow; 0 gets the down arrow, while ValueChange formats 0
        // as a green +0.
        return value>0?"箭头上升":  "箭头下降";
    }
    private string ValueChange(int i)
    {
        // Wraps the number in a color tag: 5 becomes [00ff00]+5 and -3 becomes [ff0000]-3, since
        // negatives already carry their minus sign.
        return i >= 0 ? ("[00ff00]+" + i) : ("[ff0000]" + i);
    }
}
