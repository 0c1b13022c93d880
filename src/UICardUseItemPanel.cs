/*
 * Shows a list of food items from the bag next to an item detail view tied to the CardUseFood
 * panel id, and rebuilds both on each showing.
 */
using UIFramework;
using UnityEngine;

/// <summary>
/// 使用物品、药物面板
/// </summary>
public class UICardUseItemPanel : UIBasePanel
{

    internal UIBagListView listView;
    internal UIBagItemDetailView detailsView;

    protected override void InitPanelProperty()
    {
        m_PanelProperty.bgMode = UIPanelBgMode.NotTransparentBg_NotEvent;
        m_PanelProperty.panelType = UIPanelType.Secondary;
    }

    protected override void OnBindPanelElements()
    {
        listView = new UIBagListView(null, GameObjectUtil.FindChildGO(transform, "PropsList/DragPanel"));
        detailsView = new UIBagItemDetailView(GameObjectUtil.FindChildGO(transform, "ItemStoragePanel"), EPanelID.CardUseFood);
    }

    protected override void OnShowPanel()
    {
		// RefreshPanel is public so other code can rebuild the list while the panel is open, just
		// as showing it does.
		RefreshPanel();
    }

	public void RefreshPanel()
	{
		listView.UpdateList(EUIGoodsType.Food, false);
		detailsView.UpdateView(null);
	}
}
