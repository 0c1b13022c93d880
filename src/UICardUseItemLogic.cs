/*
 * Wires the item-use panel: bag clicks keep a single highlighted item, bag selections fill the
 * details view, and Card_Cultivate refreshes the panel after a successful cultivate.
 */
using UIFramework;
using mc.main;
using CEvent;

public class UICardUseItemLogic : UIBaseLogic<UICardUseItemPanel>
{
    protected override void InitPanel()
    {
        panel.AddObserver = delegate
        {
            MessageCenter.AddMessage<UIBagItem>(EMessage.Bag_Item_OnClick, OnItemClick);
            MessageCenter.AddMessage<GoodsSVo>(EMessage.Bag_Item_OnSelect, OnItemSelect);
            MessageCenter.AddMessage(EMessage.Card_Cultivate, panel.RefreshPanel);
        };

        panel.RemoveObserver = delegate
        {
            MessageCenter.RemoveMessage<UIBagItem>(EMessage.Bag_Item_OnClick, OnItemClick);
            MessageCenter.RemoveMessage<GoodsSVo>(EMessage.Bag_Item_OnSelect, OnItemSelect);
            MessageCenter.RemoveMessage(EMessage.Card_Cultivate, panel.RefreshPanel);
        };
    }

    void OnItemSelect(GoodsSVo goodsVo)
    {
        // A null selection is passed through so the details view clears.
        if (goodsVo == null)
        {
            panel.detailsView.UpdateView(null);
            return;
        }

        if (goodsVo != null)
        {
            panel.detailsView.UpdateView(goodsVo);
        }
    }

    /// <summary>
    /// Unlike the equipment panel, this one also highlights clicks on empty slots, because goodsVo
    /// is not checked.
    /// </summary>
    void OnItemClick(UIBagItem item)
    {
        panel.listView.SetAllNotSelect();
        item.SetSelected(true);
    }

}
