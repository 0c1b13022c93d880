/*
 * Renders the current popup step from UIPopupDataMgr: the title, a loaded center prefab, and
 * either plain text or text with reward slots. A background click advances to the next step.
 * RefreshPanel either redraws or, once no step remains, hides the panel and starts the guide.
 */
using System.Collections.Generic;
using UIFramework;
using UnityEngine;

public class UIPopupPanel : UIBasePanel
{
    GameObject CenterPanel;
    UILabel Title;

    GameObject Type_Label;
    UILabel JustText;

    GameObject Type_Reward;
    UILabel RewardText;
    List<UIBagItem> Rewards = new List<UIBagItem>();

    GameObject NextTp;

    protected override void InitPanelProperty()
    {
        m_PanelProperty.bgMode = UIPanelBgMode.NotTransparentBg_Event;
        m_PanelProperty.panelType = UIPanelType.Guide;
    }

    public override void BgClickEvent()
    {
        PureSingleton<UIPopupDataMgr>.instance.Next();
    }

    protected override void OnBindPanelElements()
    {
        Title = GameObjectUtil.FindChildComponent<UILabel>(transform, "Title/Label");
        CenterPanel = GameObjectUtil.FindChildGO(transform, "CenterView/CenterPanel");
        
        Type_Label = GameObjectUtil.FindChildGO(transform, "Scroll View/BottomPanel/Type_Label");
        JustText = GameObjectUtil.FindChildComponent<UILabel>(transform, "Scroll View/BottomPanel/Type_Label/Label");

        Type_Reward = GameObjectUtil.FindChildGO(transform, "Scroll View/BottomPanel/Type_Reward");
        RewardText = GameObjectUtil.FindChildComponent<UILabel>(transform, "Scroll View/BottomPanel/Type_Reward/Label");

        NextTp = GameObjectUtil.FindChildGO(transform, "NextTp");

        // There is one reward slot per child of the grid, found by the names PART_Item0,
        // PART_Item1 and so on.
        var tran = transform.Find("Scroll View/BottomPanel/Type_Reward/Grid");
        for (int i = 0; i < tran.childCount; i++)
        {
            Rewards.Add(new UIBagItem(GameObjectUtil.FindChildGO(tran, "PART_Item" + i)));
        }
    }

    protected override void OnShowPanel()
    {
        UpdateView();
    }

    public void UpdateView()
    {
        // The data manager's CurrentData must be set before the panel shows; it is read fresh on
        // every update.
        var data = PureSingleton<UIPopupDataMgr>.instance.CurrentData;
        Title.text = data.Title;

        // Old center content is destroyed first, so only the current step's prefab stays.
        GameObjectUtil.DestroyChildren(CenterPanel, false);
        CreatePrefab();

        NextTp.SetActive(data.nextStep != 0);

        if (string.IsNullOrEmpty(data.reward))
        {
            Type_Reward.SetActive(false);
            Type_Label.SetActive(true);
            JustText.text = data.Content;
        }
        else
        {
            Type_Reward.SetActive(true);
            Type_Label.SetActive(false);
            RewardText.text = data.Content;
            // Cards fill the first slots, then items, and the rest are hidden. With 2 cards, 3
            // items and 6 slots, slots 0-1 take cards, slots 2-4 take items at index i - 2, and
            // slot 5 is hidden.
            for (int i = 0; i < Rewards.Count; i++)
            {
                if (i < data.Cards.Count)
                {
                    Rewards[i].UpdateCard(data.Cards[i]);
                }
                else if (i < data.Cards.Count + data.Items.Count)
                {
                    Rewards[i].UpdateItem(data.Items[i - data.Cards.Count]);
                }
                else
                {
                    // Slots past the rewards are hidden, and rewards beyond the slot count are not
                    // shown.
                    Rewards[i].go.SetActive(false);
                }
            }
        }
    }

    void CreatePrefab()
    {
        GameObject prefab = AssetMgr.LoadUIPrefab("UI_Popup/" + PureSingleton<UIPopupDataMgr>.instance.CurrentData.prefabsName);
        GameObjectUtil.AddChild(CenterPanel, prefab);
    }

    internal void RefreshPanel()
    {
        // A null step means Next ran past the last step, so the guide takes over.
        if (PureSingleton<UIPopupDataMgr>.instance.CurrentData == null)
        {
            Hide();
            PureSingleton<UIGuideDataMgr>.instance.StartGuide();
        }
        else
        {
            UpdateView();
        }
    }
}
