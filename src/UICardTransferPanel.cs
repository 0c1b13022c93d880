/*
 * Previews a card transfer. InitData takes the TransferCfg, and OnShowPanel reads the card chosen
 * in UICardDataMgr. It shows the card's six current attributes with the change each would get, and
 * fills a before and an after view of its career. Pressing AddBtn calls OnTransfer.
 */
using UIFramework;
using UnityEngine;

/// <summary>
/// 卡牌转职界面
/// </summary>
public class UICardTransferPanel : UIBasePanel
{
    /// <summary>
    /// Its value is copied in AddDelegate, so it must be set before then; assigning it later does
    /// not change the button.
    /// </summary>
    public UIEventListener.VoidDelegate OnTransfer;

    private UILabel TZValue;
    private UILabel TZAddValue;
    private UILabel LLValue;
    private UILabel LLAddValue;
    private UILabel LQValue;
    private UILabel LQAddValue;
    private UILabel JSValue;
    private UILabel JSAddValue;
    private UILabel MLValue;
    private UILabel MLAddValue;
    private UILabel XYValue;
    private UILabel XYAddValue;

    /// <summary>
    /// Before shows the current career and transfer count; after shows the target career with the
    /// count one higher.
    /// </summary>
    private UICardTransferItem before;
    private UICardTransferItem after;
    public TransferCfg transfer;

    protected override void InitPanelProperty()
    {
        m_PanelProperty.bgMode = UIPanelBgMode.NotTransparentBg_NotEvent;
        m_PanelProperty.panelType = UIPanelType.Secondary;
    }

    protected override void OnBindPanelElements()
    {
        TZValue = GameObjectUtil.FindChildComponent<UILabel>(transform, "Datas/TZ/Value");
        TZAddValue = GameObjectUtil.FindChildComponent<UILabel>(transform, "Datas/TZ/AddValue");
        LLValue = GameObjectUtil.FindChildComponent<UILabel>(transform, "Datas/LL/Value");
        LLAddValue = GameObjectUtil.FindChildComponent<UILabel>(transform, "Datas/LL/AddValue");
        LQValue = GameObjectUtil.FindChildComponent<UILabel>(transform, "Datas/LQ/Value");
        LQAddValue = GameObjectUtil.FindChildComponent<UILabel>(transform, "Datas/LQ/AddValue");
        JSValue = GameObjectUtil.FindChildComponent<UILabel>(transform, "Datas/JS/Value");
        JSAddValue = GameObjectUtil.FindChildComponent<UILabel>(transform, "Datas/JS/AddValue");
        MLValue = GameObjectUtil.FindChildComponent<UILabel>(transform, "Datas/ML/Value");
        MLAddValue = GameObjectUtil.FindChildComponent<UILabel>(transform, "Datas/ML/AddValue");
        XYValue = GameObjectUtil.FindChildComponent<UILabel>(transform, "Datas/XY/Value");
        XYAddValue = GameObjectUtil.FindChildComponent<UILabel>(transform, "Datas/XY/AddValue");

        before = new UICardTransferItem(GameObjectUtil.FindChildGO(transform, "Before"));
        after = new UICardTransferItem(GameObjectUtil.FindChildGO(transform, "After"));
    }

    protected override void AddDelegate()
    {
        MyEventListener.Get(GameObjectUtil.FindChildGO(transform, "AddBtn")).onClick = OnTransfer;
    }

    public override void InitData(object par)
    {
        // OnShowPanel reads transfer.targetCareer, so par must be a TransferCfg.
        transfer = par as TransferCfg;
    }

    protected override void OnShowPanel()
    {
        // OnSelectCard must hold the onlyId of the card being transferred.
        var card = PureSingleton<UICardDataMgr>.instance.GetCardOnly(PureSingleton<UICardDataMgr>.instance.OnSelectCard);
        var careerTarget = BaseCfgHelper<CareerCfgHelper, CareerCfg>.instance.GetCfg(transfer.targetCareer);
        // The left value is the card's own current attribute, not its career's base stat.
        TZValue.text = card.physique.ToString();
        // Each change is the target career's base stat, minus the current career's, plus the
        // transfer's own bonus. For power, a target of 30, a current of 20 and transfer.power 5
        // give 15 to GetAttributeChange. The transfer's hp field feeds physique and its mp field
        // feeds magic.
        TZAddValue.text = UICardUtil.GetAttributeChange(careerTarget.physique - card.CareerCfg.physique + transfer.hp);
        LLValue.text = card.power.ToString();
        LLAddValue.text = UICardUtil.GetAttributeChange(careerTarget.power - card.CareerCfg.power + transfer.power);
        LQValue.text = card.deft.ToString();
        LQAddValue.text = UICardUtil.GetAttributeChange(careerTarget.deft - card.CareerCfg.deft + transfer.deft);
        JSValue.text = card.solid.ToString();
        JSAddValue.text = UICardUtil.GetAttributeChange(careerTarget.solid - card.CareerCfg.solid + transfer.solid);
        MLValue.text = card.magic.ToString();
        MLAddValue.text = UICardUtil.GetAttributeChange(careerTarget.magic - card.CareerCfg.magic + transfer.mp);
        XYValue.text = card.lucky.ToString();
        XYAddValue.text = UICardUtil.GetAttributeChange(careerTarget.lucky - card.CareerCfg.lucky + transfer.lucky);
        before.UpdateItem(card.CareerCfg, card.Transfer);
        after.UpdateItem(BaseCfgHelper<CareerCfgHelper, CareerCfg>.instance.GetCfg(transfer.targetCareer), card.Transfer + 1);
    }
}
