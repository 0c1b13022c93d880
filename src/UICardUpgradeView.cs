/*
 * Shows a card's level panel: HP, ATK, DEF and MTK, an experience bar, and level-up and fuse
 * buttons. Holding the level button runs a coroutine that counts how many levels TeamExp can pay
 * for, one more every half second; releasing sends one upgrade request for that count. Each write
 * to UpLevelNum posts Card_LevelUp_Temp and calls UpdateEXPNum. UpdateEXPNum either redraws the
 * bar or animates a fill through FillChange.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UICardUpgradeView : UICardBaseView
{
    IEnumerator myEnumerator;    // 长按增加经验逻辑
    private GameObject AddLv;
    private GameObject MaxLv;
    private GameObject AddBtn;
    private GameObject FuseBtn;

    private UILabel AddBtnText;
    private UILabel HPValue;
    private UILabel ATKValue;
    private UILabel DEFValue;
    private UILabel MTKValue;
    private UILabel ExpNum;      // 经验数值
    private UISprite ExpValue;       // 经验数值

    private int upLevelNum;
    private int UpLevelNum
    {
        set
        {
            // Every write posts and redraws, even with an unchanged value: zero resets the bar and
            // a positive value plays the fill animation.
            upLevelNum = value;
            MessageCenter.PostMessage(EMessage.Card_LevelUp_Temp, value);
            UpdateEXPNum(value);
        }
        get
        {
            return upLevelNum;
        }
    }

    private UIGrid grid;

    private ParticleSystem myStstem;

    /// <summary>
    /// Loaded by UpdateEXPNum(0) and at the end of each fill; a fill started with a positive count
    /// uses whichever config was loaded last.
    /// </summary>
    private CardExpCfg expTemp;            // 目标等级的经验配置
    private int addLv;
    private int addNum;
    private int times;
    private bool isPlayFinsh = true;
    public UICardUpgradeView(GameObject go, UIFramework.UIBasePanel parent)
        : base(go, parent)
    {
        grid = GameObjectUtil.FindChildComponent<UIGrid>(go, "Grid");
        AddLv = GameObjectUtil.FindChild(go, "AddLv");
        MaxLv = GameObjectUtil.FindChild(go, "MaxLV");
        AddBtn = GameObjectUtil.FindChild(go, "Grid/AddBtn");
        FuseBtn = GameObjectUtil.FindChild(go, "Grid/FuseBtn");
        AddBtnText = GameObjectUtil.FindChildComponent<UILabel>(go, "Grid/AddBtn/Label");
        HPValue = GameObjectUtil.FindChildComponent<UILabel>(go, "Datas/HP/Value");
        ATKValue = GameObjectUtil.FindChildComponent<UILabel>(go, "Datas/ATK/Value");
        DEFValue = GameObjectUtil.FindChildComponent<UILabel>(go, "Datas/DEF/Value");
        MTKValue = GameObjectUtil.FindChildComponent<UILabel>(go, "Datas/MTK/Value");
        ExpNum = GameObjectUtil.FindChildComponent<UILabel>(go, "AddLv/Exp/ExpNum");
        ExpValue = GameObjectUtil.FindChildComponent<UISprite>(go, "AddLv/Exp/ExpEmptyBar/ExpFullBar");
        MyEventListener.Get(GameObjectUtil.FindChild(go, "Grid/AddBtn")).onPress = OnAddPress;
        MyEventListener.Get(FuseBtn).onClick = g => MessageCenter.PostMessage(EMessage.Open_View, UIFramework.EPanelID.CardFuse, card);
        myStstem = GameObjectUtil.FindChildComponent<ParticleSystem>(go, "AddLv/Exp/ExpEmptyBar/ExpFullBar/Particle System");
    }

    void OnAddPress(GameObject go, bool state)
    {
        if (state)
        {
            myEnumerator = _OnPress();
            parent.StartCoroutine(myEnumerator);
        }
        else
        {
            parent.StopCoroutine(myEnumerator);
            // A hold that ended with a count of zero sends no request, for example when the card
            // lacks TeamExp for even one level.
            if (UpLevelNum > 0)
            {
                UICardRequest.CardUpgrade(card.onlyId, UpLevelNum);
            }
        }
    }

    IEnumerator _OnPress()
    {

        // At max level, holding the button instead stores the card in OnSelectCard and opens the
        // job selection panel.
        if (card.level >= card.CareerCfg.maxLevel)
        {
            UpLevelNum = 0;
            PureSingleton<UICardDataMgr>.instance.OnSelectCard = card.onlyId;
            MessageCenter.PostMessage(EMessage.Open_View, UIFramework.EPanelID.Card_SelectJob);
            yield break;
        }

        // The level cost scales by the career's expTalent and is truncated to int: exp 100 with
        // expTalent 1.5 costs 150.
        int currentNeed = (int)(card.ExpCfg.exp * card.CareerCfg.expTalent);
        if (!UIBagUtil.CheckMoneyEnough(MoneyType.TeamExp, currentNeed, true))
        {
            UpLevelNum = 0;
            yield break;
        }

        UpLevelNum = 1;
        MessageCenter.PostMessage(EMessage.Card_LevelUp_Need, currentNeed);
        yield return new WaitForSeconds(0.5f);

        // Each half second adds the next level's cost. With costs 150 then 200 and 320 TeamExp,
        // the count is 1, then 350 exceeds 320 and the loop stops at 1. Reaching maxLevel also
        // stops it.
        while (true)
        {
            if (card.level + UpLevelNum >= card.CareerCfg.maxLevel)
            {
                yield break;
            }
            CardExpCfg expTemp = BaseCfgHelper<CardExpCfgHelper, CardExpCfg>.instance.GetCfg(card.level + UpLevelNum);
            currentNeed += (int)(expTemp.exp * card.CareerCfg.expTalent);
            if (currentNeed > PureSingleton<UIBagDataMgr>.instance.GetItemNum(MoneyType.TeamExp))
            {
                yield break;
            }
            UpLevelNum++;
            MessageCenter.PostMessage(EMessage.Card_LevelUp_Need, currentNeed);
            yield return new WaitForSeconds(0.5f);
        }
    }

    public override void UpdateView()
    {
        HPValue.text = card.HP.ToString();
        ATKValue.text = card.ATK.ToString();
        DEFValue.text = card.DEF.ToString();
        MTKValue.text = card.MTK.ToString();
        // Fuse shows only at max level on non-Monster cards; the add button shows below max level
        // for any card, and at max level only for non-Monsters.
        bool max = card.level >= card.CareerCfg.maxLevel;
        AddLv.SetActive(!max);
        MaxLv.SetActive(max);
        FuseBtn.SetActive(max && card.CardCfg.cardType != CardType.Monster);
        AddBtn.SetActive(!max || card.CardCfg.cardType != CardType.Monster);
        if (max)
        {
            AddBtnText.text = Language.text("ui_card_maxLv");
        }
        else
        {
            AddBtnText.text = Language.text("ui_card_lvUp");
            UpLevelNum = 0;
            // The bar is current exp over the level cost: 75 of 150 fills half.
            ExpValue.fillAmount = (float)card.exp / (int)(card.ExpCfg.exp * card.CareerCfg.expTalent);
        }
        // Makes the NGUI grid re-lay out after the buttons' visibility may have changed.
        grid.repositionNow = true;
    }

    public void UpdateEXPNum(int addLv)
    {
        this.addLv = addLv;
        if (addLv == 0)    // 如果加经验的值为0，那么表示需要重置经验
        {
            expTemp = BaseCfgHelper<CardExpCfgHelper, CardExpCfg>.instance.GetCfg(card.level + addLv);
            // The shown total adds a transfer term, cost × (1 + card_revival_time_coefficient ×
            // Transfer), while the bar fills against the plain cost.
            ExpNum.text = Language.text("ui_card_expText", card.exp, (int)(expTemp.exp * card.CareerCfg.expTalent +
                        WorldRule.card_revival_time_coefficient * expTemp.exp * card.CareerCfg.expTalent * card.Transfer));
            ExpValue.fillAmount = (float)card.exp / (int)(expTemp.exp * card.CareerCfg.expTalent);
        }
        else
        {
            // Each animation step advances the label by a tenth of the exp still missing: a cost
            // of 150 with 50 held gives steps of 10.
            addNum = (int)(expTemp.exp * card.CareerCfg.expTalent - card.exp) / 10;
            ExpValue.fillAmount = 0;
            times = 0;
            FillChange();
            // The first step runs at once, and the rest run on a frame loop until FillChange
            // removes itself.
            TimerBaseManager<TimerManager>.instance.DoFrameLoop(1, FillChange);
        }
    }

    public void FillChange()
    {
        // The bar grows 0.1 per call, so it fills in about ten frames.
        ExpValue.fillAmount += 0.1f;
        ExpNum.text = Language.text("ui_card_expText", addNum * times, (int)(expTemp.exp * card.CareerCfg.expTalent +
                        WorldRule.card_revival_time_coefficient * expTemp.exp * card.CareerCfg.expTalent * card.Transfer));
        times++;
        isPlayFinsh = false;
        if (ExpValue.fillAmount >= 1)
        {
            times = 0;
            isPlayFinsh = true;
            // Once full, the target level's config is loaded, the label and bar restart at zero,
            // and the particle object is toggled off and on to replay it.
            expTemp = BaseCfgHelper<CardExpCfgHelper, CardExpCfg>.instance.GetCfg(card.level + addLv);
            ExpNum.text = Language.text("ui_card_expText", 0, (int)(expTemp.exp * card.CareerCfg.expTalent +
                           WorldRule.card_revival_time_coefficient * expTemp.exp * card.CareerCfg.expTalent * card.Transfer));
            ExpValue.fillAmount = 0;
            myStstem.gameObject.SetActive(false);
            myStstem.gameObject.SetActive(true);
            TimerBaseManager<TimerManager>.instance.RemoveHandler(FillChange);
        }
    }
}

/// <summary>
/// Carries either an experience item config or a fuse type list with its card; each constructor
/// sets the other fields to null.
/// </summary>
public class CardValueData
{
    public UseItemCfg itemCfg; //经验道具配置文件
    public List<int> type;     //注魂种类配置文件
    public CardVo fuceCard;    //用于注魂的卡牌
    public CardValueData(UseItemCfg cfg)
    {
        type = null;
        fuceCard = null;
        itemCfg = cfg;
    }

    public CardValueData(List<int> _type, CardVo _fuceCard)
    {
        itemCfg = null;
        type = _type;
        fuceCard = _fuceCard;
    }
}
