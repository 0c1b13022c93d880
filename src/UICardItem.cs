/*
 * Fills one card widget from an owned card, or from a CardItemData that holds a card, a career or
 * only a card config. The private Show sets the name, icon and star sprite on every path. When the
 * data has no card, card is set to null, so a click then posts null as the selected card.
 */
using UnityEngine;

/// <summary>
/// The card widget of UI_Card/PART_Card: icon, name, level, star and, when its CardItemNture asks
/// for it, the card's state. A click posts Card_Item_OnClick with the item and
/// Card_Item_OnSelect with its card, then calls the CardItemNture callback.
/// </summary>
public class UICardItem
{
    public GameObject go;
    public CardVo card;
    public CardItemData data;
    private CardItemNture nture;
    private UITexture icon;
    private UILabel cardName;
    private UILabel level;
    private UISprite star;
    private UILabel state;

    public UICardItem(GameObject go) : this(go, new CardItemNture())
    {
    }

    public UICardItem(GameObject go, CardItemNture nture)
    {
        this.go = go;
        this.nture = nture;
        icon = go.FindChildComponent<UITexture>("Icon");
        cardName = go.FindChildComponent<UILabel>("Name");
        level = go.FindChildComponent<UILabel>("Level");
        star = go.FindChildComponent<UISprite>("Star");
        state = go.FindChildComponent<UILabel>("State");
        // The handler reads card and data when the click happens, so it reports what the last
        // UpdateItem set.
        MyEventListener.Get(go).onClick = g =>
        {
            MessageCenter.PostMessage(EMessage.Card_Item_OnClick, this);
            MessageCenter.PostMessage(EMessage.Card_Item_OnSelect, card);
            if (this.nture.callBack != null)
            {
                this.nture.callBack(this);
            }
        };
    }

    public void UpdateItem(CardVo vo)
    {
        card = vo;
        CareerCfg career = vo.CareerCfg;
        // A null or empty custom name falls back to the career's name.
        Show(string.IsNullOrEmpty(vo.name) ? career.CareerName : vo.name, career.icon, vo.star);
        level.gameObject.SetActive(true);
        level.text = "Lv." + vo.level;
        CardState current = vo.CurrentState;
        // The label shows only when nture asks for states and the card has one; its text is still
        // set while hidden.
        state.gameObject.SetActive(nture.isHaveState && current != CardState.None);
        state.text = Language.text("card_state_" + current);
    }

    public void UpdateItem(CardItemData data)
    {
        this.data = data;
        if (data.CardVo != null)
        {
            UpdateItem(data.CardVo);
            return;
        }
        card = null;
        if (data.Caree != null)
        {
            Show(data.Caree.CareerName, data.Caree.icon, data.Caree.star);
        }
        else
        {
            // With neither a card nor a career, only the config's name is shown, LoadIcon gets a
            // null icon name and one star is drawn.
            Show(data.Cfg.Name, null, 1);
        }
        level.gameObject.SetActive(false);
        state.gameObject.SetActive(false);
    }

    private void Show(string name, string iconName, int stars)
    {
        cardName.text = name;
        icon.mainTexture = AssetMgr.LoadIcon(iconName);
        // The sprite name is built from the count, e.g. 3 stars gives star_3.
        star.spriteName = "star_" + stars;
    }
}
