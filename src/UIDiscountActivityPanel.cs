/*
 * Shows the current random discount activity: its name, its description, its reward items and a
 * countdown. On each show it checks IAP receipts, looks up the activity config by the id held in
 * the activity data manager, and fills the item slots from that config's drop group. The countdown
 * label is refreshed by a repeating timer until time runs out, and the timer is removed when the
 * panel hides.
 */
using UIFramework;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 5元礼包界面
/// </summary>
public class UIDiscountActivityPanel : UIBasePanel
{
    public UIEventListener.VoidDelegate OnBuyGif;
    /// <summary>
    /// 5元礼包标题，礼包名称
    /// </summary>
    private UILabel des1;
    /// <summary>
    /// 5元礼包说明
    /// </summary>
    private UILabel des2;
    private UILabel time;
    /// <summary>
    /// 5元礼包道具列表
    /// </summary>
    private List<UIBagItem> bagList = new List<UIBagItem>();

    internal RandomActivityCfg ramActivityCfg;


    protected override void InitPanelProperty()
    {
        m_PanelProperty.bgMode = UIPanelBgMode.NotTransparentBg_NotEvent;
        m_PanelProperty.panelType = UIPanelType.First;
    }

    protected override void OnBindPanelElements()
    {
        this.des1 = this.transform.FindChildComponent<UILabel>("towLabel/des1Label");
        this.des2 = this.transform.FindChildComponent<UILabel>("towLabel/des2Label");
        this.time = this.transform.FindChildComponent<UILabel>("DeleteTime/Label");
        Transform root = this.transform.Find("Panel/Grid");
        // Slots are looked up as PART_Item1 to PART_ItemN, where N is the grid's child count.
        for (int i = 1; i <= root.childCount; i++)
            this.bagList.Add(new UIBagItem(root.FindChildGO("PART_Item" + i)));
    }

    protected override void OnShowPanel()
    {
        PureSingleton<MyIAP>.instance.CheckIAPReceipt();

        // The id comes from the data manager, so that manager must hold a current activity before
        // this panel is shown.
        this.ramActivityCfg = BaseCfgHelper<RandomActivityHelper,RandomActivityCfg>.instance.GetCfg(PureSingleton<UIDiscountActivityDataMgr>.instance.randomActivityItem.currRandomActivityId);

        List<DropOutCfg> itemList = BaseCfgHelper<DropOutCfgHelper,DropOutCfg>.instance.GetByGroup(this.ramActivityCfg.dropID);
        for (int i = 0; i < bagList.Count; i++)
        {
            // Slots past the end of the drop list are hidden; e.g. 3 drops and 5 slots hide slots
            // 4 and 5. An entry with an item id shows as an item, else one with a card id shows as
            // a card.
            if (itemList.Count > i)
            {
                if (itemList[i].itemId != 0)
                    bagList[i].UpdateItem(itemList[i]);
                else if (itemList[i].cardId != 0)
                    bagList[i].UpdateCard(itemList[i].cardId);
            }
            else
            {
                bagList[i].go.SetActive(false);
            }
        }

        this.des1.text = this.ramActivityCfg.des1;
        this.des2.text = this.ramActivityCfg.des2;

        // Called once now so the label is filled before the first timer tick.
        this.TimeChange();
        TimerBaseManager<TimerManager>.instance.DoLoop(1000, new Handler(TimeChange));
    }
    public void TimeChange()
    {
        // remainingTime has serviceTime subtracted from it, so it holds an end moment in the same
        // units; the difference is divided by 1000 for the display.
        long time = PureSingleton<UIDiscountActivityDataMgr>.instance.randomActivityItem.remainingTime - TimerManager.serviceTime;
        if (time > 0)
        {
            this.time.text = TimerUtils.toTimeString(time / 1000);
        }
        else
        {
            // At or past the end the label keeps its last text and the loop removes itself.
            TimerBaseManager<TimerManager>.instance.RemoveHandler(new Handler(TimeChange));
        }
    }

    protected override void AddDelegate()
    {
        MyEventListener.Get(transform.Find("BuyBtn").gameObject).onClick = OnBuyGif;
    }

    protected override void OnHidePanel()
    {
        base.OnHidePanel();
        // The countdown stops while hidden; the next show starts it again.
        TimerBaseManager<TimerManager>.instance.RemoveHandler(new Handler(TimeChange));
        // Releases assets that are no longer referenced once the view is hidden.
        Resources.UnloadUnusedAssets();
    }
}
