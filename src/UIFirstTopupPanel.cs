/*
 * Shows the first top-up reward. The button label depends on the first-charge state, and the
 * reward slots are filled from the drop group named by WorldRule.Topup_firsttime. ShowCard
 * advances the card manager to its next card and hides this view.
 */
using UIFramework;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 首冲界面
/// </summary>
public class UIFirstTopupPanel : UIBasePanel
{
    public UIEventListener.VoidDelegate OnGetReward;

    private UILabel label;

    private List<UIBagItem> ItemList = new List<UIBagItem>();

    protected override void InitPanelProperty()
    {
        m_PanelProperty.bgMode = UIPanelBgMode.NotTransparentBg_NotEvent;
        m_PanelProperty.panelType = UIPanelType.First;
    }

    protected override void OnBindPanelElements()
    {
        this.label = this.transform.Find("GetBtn/Label").GetComponent<UILabel>();
        Transform root = this.transform.Find("Panel/Grid");
        // Slots here are named from PART_Item0 up to PART_Item(childCount-1).
        for (int i = 0; i < root.childCount; i++)
            this.ItemList.Add(new UIBagItem(root.FindChildGO("PART_Item" + i)));
    }

    protected override void OnShowPanel()
    {
        // NonEntity shows the first-charge prompt; any other state shows the collect text.
        label.text = PureSingleton<UIFirstTopupDataMgr>.instance.state == UIFirstTopupNetVo.FirstChangeState.NonEntity ? Language.text("ui_first_change_state") : Language.text("ui_mail_Get");

        List<DropOutCfg> itemList = BaseCfgHelper<DropOutCfgHelper, DropOutCfg>.instance.GetByGroup(WorldRule.Topup_firsttime);
        // Slots past the end of the drop list are hidden; item ids take priority over card ids.
        for (int i = 0; i < ItemList.Count; i++)
        {
            if (itemList.Count > i)
            {
                if (itemList[i].itemId != 0)
                    ItemList[i].UpdateItem(itemList[i]);
                else if (itemList[i].cardId != 0)
                    ItemList[i].UpdateCard(itemList[i].cardId);
            }
            else
            {
                ItemList[i].go.SetActive(false);
            }
        }
    }

    public void ShowCard()
    {
        // The card manager moves to its next card before this view is hidden.
        PureSingleton<UIGetCardDatMgr>.instance.GetNext();
        MessageCenter.PostMessage(EMessage.Hide_View, EPanelID.FirstTopup);
    }



    protected override void AddDelegate()
    {
        MyEventListener.Get(this.transform.Find("GetBtn").gameObject).onClick = OnGetReward;
    }

    protected override void OnHidePanel()
    {

    }
}
