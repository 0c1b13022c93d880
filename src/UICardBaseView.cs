using UIFramework;
using UnityEngine;

/// <summary>
/// A view of the card panel showing one card.
/// </summary>
public class UICardBaseView : UIBaseView
{
    protected CardVo card;
    protected UIBasePanel parent;

    public UICardBaseView(GameObject go) : base(go)
    {
    }

    public UICardBaseView(GameObject go, UIBasePanel parent) : base(go)
    {
        this.parent = parent;
    }

    public void UpdateView(CardVo card)
    {
        this.card = card;
        UpdateView();
    }
}
