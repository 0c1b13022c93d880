using System.Collections.Generic;
using UIFramework;
using UnityEngine;

/// <summary>
/// Shows what a reward gives (UIGetItemMgr.OpenView); OK closes it.
/// </summary>
public class UIGetItemPanel : UIBasePanel
{
    private GameObject grid;
    private List<UIBagItem> items = new List<UIBagItem>();

    protected override void InitPanelProperty()
    {
        m_PanelProperty.bgMode = UIPanelBgMode.NotTransparentBg_NotEvent;
        m_PanelProperty.panelType = UIPanelType.Dialog;
    }

    protected override void OnBindPanelElements()
    {
        grid = transform.FindChildGO("Grid");
    }

    protected override void AddDelegate()
    {
        MyEventListener.Get(transform.FindChildGO("BtnOK")).onClick = g => Hide();
    }

    public override void InitData(object par)
    {
        List<GoodsSVo> goods = ((RewardResultVo)par).items;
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
        grid.GetComponent<UIGrid>().repositionNow = true;
    }
}
