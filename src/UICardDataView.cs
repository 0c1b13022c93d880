/*
 * Shows six stat values of the current card as plain numbers. Its button opens the item-use panel
 * for that card.
 */
using UnityEngine;
using UIFramework;

public class UICardDataView : UICardBaseView
{
    private UILabel PhysiqueValue;
    private UILabel PowerValue;
    private UILabel DeftValue;
    private UILabel SolidValue;
    private UILabel MagicValue;
    private UILabel LuckyValue;

    public UICardDataView(GameObject go)
        : base(go)
    {
        PhysiqueValue = GameObjectUtil.FindChildComponent<UILabel>(go, "Datas/TZ/Value");
        PowerValue = GameObjectUtil.FindChildComponent<UILabel>(go, "Datas/LL/Value");
        DeftValue = GameObjectUtil.FindChildComponent<UILabel>(go, "Datas/LQ/Value");
        SolidValue = GameObjectUtil.FindChildComponent<UILabel>(go, "Datas/JS/Value");
        MagicValue = GameObjectUtil.FindChildComponent<UILabel>(go, "Datas/ML/Value");
        LuckyValue = GameObjectUtil.FindChildComponent<UILabel>(go, "Datas/XY/Value");

        MyEventListener.Get(GameObjectUtil.FindChild(go, "cultureBtn")).onClick =
            delegate(GameObject g)
            {
                // The card's onlyId is stored in the bag data manager before the open message is
                // posted. This lets the Card_UseItem panel find the card from there, since the
                // message carries only the panel id.
                PureSingleton<UIBagDataMgr>.instance.OnSelectCard = card.onlyId;
                MessageCenter.PostMessage(EMessage.Open_View, UIFramework.EPanelID.Card_UseItem);
            };

    }

    public override void UpdateView()
    {
        // Reads card from the base view, so a card must be set before UpdateView is called.
        PhysiqueValue.text = card.physique.ToString();
        PowerValue.text = card.power.ToString();
        DeftValue.text = card.deft.ToString();
        SolidValue.text = card.solid.ToString();
        MagicValue.text = card.magic.ToString();
        LuckyValue.text = card.lucky.ToString();
    }
}
