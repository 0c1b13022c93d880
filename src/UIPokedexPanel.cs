/*
 * Displays one career's entry: its name, a level line, growth, six base attributes, an
 * illustration text and a rendered model. InitData must receive a CareerCfg before the panel is
 * shown, because OnShowPanel reads data without a null check. The UIModel is created on the first
 * showing and updated on later ones, and its texture is put on the model texture each time.
 */
using UIFramework;
using UnityEngine;

/// <summary>
/// 图鉴面板
/// </summary>
public class UIPokedexPanel : UIBasePanel
{
    private CareerCfg data;

    UILabel Job;

    UILabel Level;

    /// <summary>
    /// Kept across showings so that one model object is reused.
    /// </summary>
    UIModel CardModel;

    UITexture model;

    UILabel GrowUp;

    UILabel TZ;
    UILabel LL;
    UILabel LQ;
    UILabel JS;
    UILabel ML;
    UILabel XY;
    UILabel jobTips;
    protected override void InitPanelProperty()
    {
        m_PanelProperty.bgMode = UIPanelBgMode.NotTransparentBg_NotEvent;
        m_PanelProperty.panelType = UIPanelType.Secondary;
    }

    protected override void OnBindPanelElements()
    {
        Job = GameObjectUtil.FindChildComponent<UILabel>(transform, "CenterPart/StarsAndName/Job");
        Level = GameObjectUtil.FindChildComponent<UILabel>(transform, "CenterPart/StarsAndName/Level/Label");
        model = GameObjectUtil.FindChildComponent<UITexture>(transform, "CenterPart/model");
        GrowUp = GameObjectUtil.FindChildComponent<UILabel>(transform, "CenterPart/Image/Label");
        TZ = GameObjectUtil.FindChildComponent<UILabel>(transform, "CenterPart/Datas/TZ/Value");
        LL = GameObjectUtil.FindChildComponent<UILabel>(transform, "CenterPart/Datas/LL/Value");
        LQ = GameObjectUtil.FindChildComponent<UILabel>(transform, "CenterPart/Datas/LQ/Value");
        JS = GameObjectUtil.FindChildComponent<UILabel>(transform, "CenterPart/Datas/JS/Value");
        ML = GameObjectUtil.FindChildComponent<UILabel>(transform, "CenterPart/Datas/ML/Value");
        XY = GameObjectUtil.FindChildComponent<UILabel>(transform, "CenterPart/Datas/XY/Value");
        jobTips = GameObjectUtil.FindChildComponent<UILabel>(transform, "Ifmowu");
    }

    public override void InitData(object par)
    {
        data = par as CareerCfg;
    }

    protected override void OnShowPanel()
    {
        Job.text = data.CareerName;
        // The level line is built from a language entry with 1 and maxLevel as its arguments.
        Level.text = Language.text("ui_caed_lelve",1,data.maxLevel);
        GrowUp.text = data.growth.ToString();
        TZ.text = data.physique.ToString();
        LL.text = data.power.ToString();
        JS.text = data.solid.ToString();
        ML.text = data.magic.ToString();
        XY.text = data.lucky.ToString();
        LQ.text = data.deft.ToString();
        jobTips.text = data._CareerIllustration;
        SetModel();
        // SetModel must run first so that CardModel exists when its texture is read.
        model.mainTexture = CardModel.modelTexture;
    }

    void SetModel()
    {
        if (CardModel == null)
        {
            CardModel = new UIModel(data, false);
        }
        else
        {
            CardModel.UpdateModel(data);
        }
    }
}
