/*
 * Lists the transfer options for the card whose onlyId is in UICardDataMgr.OnSelectCard: that
 * card's career gives a transferId, and the TransferCfg entries for it fill a looping grid of
 * UI_Card/PART_RoleTransfer rows.
 */
using UIFramework;
using UnityEngine;

/// <summary>
/// 卡牌转职选择界面
/// </summary>
public class UICardSelectJobPanel : UIBasePanel
{
    LoopGrid<UICardJobItem, TransferCfg> itemList;

    protected override void InitPanelProperty()
    {
        m_PanelProperty.bgMode = UIPanelBgMode.NotTransparentBg_NotEvent;
        m_PanelProperty.panelType = UIPanelType.Secondary;
    }

    protected override void OnBindPanelElements()
    {
        itemList = new LoopGrid<UICardJobItem, TransferCfg>(
           GameObjectUtil.FindChildGO(transform, "MyHeroPanel/Grid"),
           "UI_Card/PART_RoleTransfer",
           GameObjectUtil.FindChildComponent<UIScrollView>(transform, "MyHeroPanel"));
        itemList.SetGridMessage(110, 135, 1);
    }

    protected override void OnShowPanel()
    {
        // OnSelectCard must already hold a card's onlyId; the upgrade view sets it before opening
        // this panel.
        var list = BaseCfgHelper<TransferCfgHelper, TransferCfg>.instance.GetTransfer(
            BaseCfgHelper<CareerCfgHelper, CareerCfg>.instance.GetCfg(
                PureSingleton<UICardDataMgr>.instance.GetCardOnly(PureSingleton<UICardDataMgr>.instance.OnSelectCard).career).transferId);
        itemList.ResetData(list, true);
    }
}
