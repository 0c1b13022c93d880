/*
 * Builds card item views: CardItemNture carries the options (state display, icon setting,
 * callback), and CardItemUtil instantiates a shared card prefab under a parent and wraps the new
 * object in a UICardItem.
 */
using UnityEngine;
public class CardItemNture
{
    public CardItemNture(bool isHaveState = false, bool isHaveSetIcon = false, CardItemCallBack callBack=null)
    {
        this.callBack = callBack;
        this.isHaveSetIcon = isHaveSetIcon;
        this.isHaveState = isHaveState;
    }
    public CardItemCallBack callBack;
    public bool isHaveSetIcon;
    public bool isHaveState;
}

public class CardItemUtil
{
    private static GameObject itemPrefab;
    public static UICardItem GetCardItem(GameObject parent, CardItemNture itemNture)
    {
        // Returns null without creating anything when either argument is null.
        if (parent == null || itemNture == null)
        {
            return null;
        }
        // The prefab is loaded on first use and reused while the cached reference is non-null.
        if (itemPrefab == null)
        {
            itemPrefab = AssetMgr.LoadUIPrefab("UI_Card/PART_Card");
        }
        GameObject card = GameObjectUtil.AddChild(parent, itemPrefab);
        return new UICardItem(card, itemNture);
    }

    public static UICardItem GetCardItem(GameObject parent)
    {
        return GetCardItem(parent, new CardItemNture());
    }
}
