/*
 * Shows a card's name, career, level, satisfaction, experience progress, a rendered model, and
 * four equipment icons. UpdateView fills everything except the icons, which UpdateEquip fills
 * separately. OnLevelUpTemp previews the level text and experience target for extra levels without
 * changing the card. RefreshCardInfo redraws only the name.
 */
using UnityEngine;
using UIFramework;
using System.Collections.Generic;

public class UICardInfoView : UICardBaseView
{
    UILabel cardName;
    UILabel cardJob;
    UILabel cardLevel;

    UITexture model;
    UIModel CardModel;
    UILabel Satisfaction;//满意度
    UILabel expNum;
    UISprite expValue;
    private List<UICardEquipIcon> equipList = new List<UICardEquipIcon>();
    public UICardInfoView(GameObject go)
        : base(go)
    {
        // Always exactly four icons, Equip0 to Equip3, whatever the length of the card's equipment
        // list.
        for (int i = 0; i < 4; i++)
        {
            equipList.Add(new UICardEquipIcon(GameObjectUtil.FindChild(go, "Equipments/Equip" + i)));
        }
        cardName = GameObjectUtil.FindChildComponent<UILabel>(go, "StarsAndName/Name");
        cardJob = GameObjectUtil.FindChildComponent<UILabel>(go, "StarsAndName/Job");
        cardLevel = GameObjectUtil.FindChildComponent<UILabel>(go, "StarsAndName/Level/Label");

        model = GameObjectUtil.FindChildComponent<UITexture>(go, "model");
        Satisfaction = GameObjectUtil.FindChildComponent<UILabel>(go, "StarsAndName/Image/Label");
        expNum = GameObjectUtil.FindChildComponent<UILabel>(go, "StarsAndName/Exp/ExpNum");
        expValue = GameObjectUtil.FindChildComponent<UISprite>(go, "StarsAndName/Exp/ExpEmptyBar/ExpFullBar");
    }

    public override void UpdateView()
    {
        // Only an exact empty string falls back to the config name. A null name goes to
        // Language.text, unlike in RefreshCardInfo, which treats null as empty too.
        if (card.name == string.Empty)
        {
            cardName.text = card.CardCfg.Name;
        }
        else
        {
            cardName.text = Language.text(card.name);
        }

        cardJob.text = card.CareerCfg.CareerName;
        cardLevel.text = Language.text("ui_caed_lelve", card.level, card.CareerCfg.maxLevel);

        Satisfaction.text = card.meet.ToString();
        CardExpCfg cardExpCfg = card.ExpCfg;
        // The target is scaled by expTalent in the text and the bar alike. For example, with exp 100
        // and talent 1.5 the text reads x/150.
        expNum.text = TextUtil.GetProgressText(card.exp, (int)(cardExpCfg.exp * card.CareerCfg.expTalent), false);
        // The float product is truncated by the int cast before dividing. For example, 99 times
        // 1.5 gives a target of 148, and an exp of 74 fills the bar to 0.5.
        expValue.fillAmount = (float)card.exp / (int)(cardExpCfg.exp * card.CareerCfg.expTalent);

        // The model is created once and updated in place afterwards. Its texture is read only
        // after SetModel, so the first call already has a model to show.
        SetModel();
        model.mainTexture = CardModel.modelTexture;

    }


    void SetModel()
    {
        if (CardModel == null)
        {
            CardModel = new UIModel(card.CareerCfg, false);
        }
        else
        {
            CardModel.UpdateModel(card.CareerCfg);
        }
    }

    /// <summary>
    /// Adds levelNum to the displayed level and takes the experience target from that level's
    /// config. The current exp and the bar are left unchanged.
    /// </summary>
    public void OnLevelUpTemp(int levelNum)
    {

        cardLevel.text = Language.text("ui_caed_lelve", card.level + levelNum, card.CareerCfg.maxLevel);
        CardExpCfg cardExpCfg = BaseCfgHelper<CardExpCfgHelper, CardExpCfg>.instance.GetCfg(card.level + levelNum);
        expNum.text = TextUtil.GetProgressText(card.exp, (int)(cardExpCfg.exp * card.CareerCfg.expTalent), false);
    }
    public void RefreshCardInfo()
    {
        if (string.IsNullOrEmpty(card.name))
        {
            cardName.text = card.CardCfg.Name;
        }
        else
        {
            cardName.text = Language.text(card.name);
        }
    }
    /// <summary>
    /// Slots past the end of card.equipList get id 0, which clears their icon.
    /// </summary>
    public void UpdateEquip()
    {
        for (int i = 0; i < equipList.Count; i++)
        {
            if (i >= card.equipList.Count)
            {
                equipList[i].UpdateItem(card, i,0);
            }
            else
            {
                equipList[i].UpdateItem(card, i, card.equipList[i]);
            }
        }

    }
}
