/*
 * A grid entry showing a card's portrait and six stat values. Clicking it posts
 * CardFuce_Select_Card with the card's onlyId, and Selected toggles its highlight. UpdateItem must
 * run before any click, because the handler reads mCardVo.
 */
using UnityEngine;
using UIFramework;

public class UICardFuceItem : GridPartItem<CardVo>,IDispose
{
    private UICardItem cardItem;
	public CardVo mCardVo;
	private UILabel PhysiqueValue;
	private UILabel SolidValue;
	private UILabel PowerValue;
	private UILabel MagicValue;
	private UILabel DeftValue;
	private UILabel LuckyValue;
	private GameObject Select;

	public override void OnBindItemElements(GameObject go,UIFramework.UIBasePanel parent,params object[] initArgs)
    {
        // initArgs are not passed on to the base binding.
        base.OnBindItemElements(go, parent);
        this.PhysiqueValue = GameObjectUtil.FindChildComponent<UILabel>  (go.transform, "Datas/TZ/Value");
        this.PowerValue = GameObjectUtil.FindChildComponent<UILabel> (go.transform, "Datas/LL/Value");
        this.DeftValue = GameObjectUtil.FindChildComponent<UILabel> (go.transform, "Datas/LQ/Value");
        this.SolidValue = GameObjectUtil.FindChildComponent<UILabel> (go.transform, "Datas/JS/Value");
        this.MagicValue = GameObjectUtil.FindChildComponent<UILabel> (go.transform, "Datas/ML/Value");
        this.LuckyValue = GameObjectUtil.FindChildComponent<UILabel> (go.transform, "Datas/XY/Value");
        cardItem = new UICardItem(GameObjectUtil.FindChildGO(go.transform, "PART_Card"));

         this.Select = GameObjectUtil.FindChildGO (go.transform, "Selected");

		 // mCardVo is read when the click happens, so the message carries the card from the latest
		 // UpdateItem.
		 MyEventListener.Get(go).onClick = delegate(GameObject g)
        {
			MessageCenter.PostMessage(EMessage.CardFuce_Select_Card,mCardVo.onlyId);

        };
    }

    public override void UpdateItem(CardVo vo)
    {
		mCardVo = vo;
		// The portrait item is refreshed with the same card before the six stat labels are
		// written.
		cardItem.UpdateItem(vo);
		PhysiqueValue.text = vo.physique.ToString ();
		SolidValue.text = vo.solid.ToString ();
		PowerValue.text = vo.power.ToString ();
		MagicValue.text = vo.magic.ToString ();
		DeftValue.text = vo.deft.ToString ();
		LuckyValue.text = vo.lucky.ToString ();
    }

	public void Selected(bool isSelect)
	{
		Select.SetActive (isSelect);
	}

    public void Dispose()
    {
        
    }
}
