using System.Collections.Generic;
using GameType;
using UIFramework;
using UnityEngine;

/// <summary>
/// The bag's goods of one kind in the Grid under go (a scroll view), one UI_Bag/PART_Item each.
/// </summary>
public class UIBagListView
{
    private GameObject grid;
    private UIScrollView scrollView;
    private List<UIBagItem> items = new List<UIBagItem>();

    public UIBagListView(UIBasePanel parent, GameObject go)
    {
        grid = GameObjectUtil.FindChild(go, "Grid");
        scrollView = go.GetComponent<UIScrollView>();
    }

    public void UpdateList(EUIGoodsType type, bool resetPosition)
    {
        Show(c => type == EUIGoodsType.All || c.type == (type == EUIGoodsType.Food ? EItemType.Food : EItemType.Crystal));
        if (resetPosition)
        {
            ScrollViewUtil.ResetPositionToTop(scrollView);
        }
    }

    /// <summary>
    /// Every piece of equipment fits every slot.
    /// </summary>
    public void UpdateEquipList(int index)
    {
        Show(c => c.type == EItemType.Equip);
    }

    public void UpdateCrystalList()
    {
        Show(c => c.type == EItemType.Crystal);
    }

    public void SetAllNotSelect()
    {
        items.ForEach(i => i.SetSelected(false));
    }

    private void Show(System.Predicate<ItemCfg> match)
    {
        UpdateGoods(PureSingleton<UIBagDataMgr>.instance.goodsList.FindAll(g => match(BaseCfgHelper<ItemCfgHelper, ItemCfg>.instance.GetCfg(g.baseId))));
    }

    /// <summary>
    /// Shows the goods, one item each; the items left over are hidden and none is selected.
    /// </summary>
    public void UpdateGoods(List<GoodsSVo> goods)
    {
        for (int i = 0; i < goods.Count; i++)
        {
            if (i == items.Count)
            {
                items.Add(new UIBagItem(GameObjectUtil.AddChild(grid, AssetMgr.LoadUIPrefab("UI_Bag/PART_Item"))));
            }
            items[i].UpdateItem(goods[i]);
        }
        for (int i = goods.Count; i < items.Count; i++)
        {
            items[i].go.SetActive(false);
        }
        SetAllNotSelect();
        grid.GetComponent<UIGrid>().repositionNow = true;
    }
}
