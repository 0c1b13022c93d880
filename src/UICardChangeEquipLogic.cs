/*
 * Wires the equipment and crystal selection panel: a choice reaches the panel through bag
 * messages, and the change button turns it into a server request. ViewType 0 handles equipment and
 * ViewType 1 crystals, and a selectID of 0 means nothing is chosen. The bag click and select
 * handlers are attached by AddObserver and detached by RemoveObserver in the same pairs.
 */
using EPProtocol;
using ilruntime.Logic.Module.Card;
using UIFramework;
 

public class UICardChangeEquipLogic : UIBaseLogic<UICardChangeEquipPanel>
{
    protected override void InitPanel()
    {

        panel.OnChange = (go) =>
        {
            // The panel is hidden before any branch, so the prompts and requests below run with it
            // already closed.
            Hide();
            if (panel.selectID == 0)
            {
                if (panel.ViewType == 0)
                {
                    UIDialog.Show("ui_card_equip_selectPlease");
                }
                else if (panel.ViewType == 1)
                {
                    UIDialog.Show("ui_card_crystal_selectPlease");
                }
            }
            else
            {
                if (panel.ViewType == 0)
                {
                    // A non-zero beforeID means the slot already holds an item; picking that same
                    // item asks to raise its star, and picking another asks to change it, each
                    // only after the confirm dialog.
                    if (panel.beforeID != 0)
                    {
                        //且点击的是自身
                        if (panel.selectID == panel.beforeID)
                        {
                            UIDialog.ShowTwoBtn(Language.text("ui_equip_addStar"), delegate
                            {

                                UICardRequest.UpgradeEquipStart(panel.CurrentCard, panel.index, panel.selectID);
                            }, null);
                        }
                        else
                        {
                            UIDialog.ShowTwoBtn(Language.text("ui_equip_change"), delegate
                            {
                                UICardRequest.ChangeEquip(panel.CurrentCard, panel.index, panel.selectID);
                            }, null);
                        }
                    }
                    else
                    {
                        // An empty slot is filled directly, with no confirmation.
                        UICardRequest.ChangeEquip(panel.CurrentCard, panel.index, panel.selectID);
                    }

                }
                else if (panel.ViewType == 1)
                {
                    // The selected id comes before the slot index here, the reverse of the
                    // equipment calls.
                    UICardRequest.UpCrystalData(panel.CurrentCard, panel.selectID, panel.index);
                }
            }
        };
        panel.AddObserver = delegate
        {
            MessageCenter.AddMessage<UIBagItem>(EMessage.Bag_Item_OnClick, OnItemClick);
            MessageCenter.AddMessage<GoodsSVo>(EMessage.Bag_Item_OnSelect, OnItemSelect);
        };
        panel.RemoveObserver = delegate
        {
            MessageCenter.RemoveMessage<UIBagItem>(EMessage.Bag_Item_OnClick, OnItemClick);
            MessageCenter.RemoveMessage<GoodsSVo>(EMessage.Bag_Item_OnSelect, OnItemSelect);
        };
    }
    /// <summary>
    /// A null goods entry sets the selection to 0, the value OnChange treats as nothing chosen.
    /// </summary>
    void OnItemSelect(GoodsSVo vo)
    {
        if (vo != null)
        {
            panel.SetSelect(vo.baseId);
        }
        else
        {
            panel.SetSelect(0);
        }
    }
    /// <summary>
    /// Clicks on slots without goodsVo leave the current highlight as it is; otherwise only the
    /// clicked item stays highlighted.
    /// </summary>
    void OnItemClick(UIBagItem item)
    {
        if (item.goodsVo != null)
        {
            panel.listView.SetAllNotSelect();
            item.SetSelected(true);
        }
    }
}
