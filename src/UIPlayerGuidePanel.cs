/*
 * Lists the player guide entries and shows the selected entry's text. On show it creates entries
 * up to the config count, fills entry i from config id i, and selects config 1. Clicking an entry
 * posts Guide_Switch, which comes back here as ContentChange. Two drag handlers show or hide arrow
 * hints by scroll position.
 */
using System.Collections.Generic;
using UIFramework;
using UnityEngine;

public class UIPlayerGuidePanel : UIBasePanel
{
    UILabel des;
    GameObject itemPrefab;
    GameObject parent;
    /// <summary>
    /// Entries are reused between shows, and the list only grows.
    /// </summary>
    List<GuideItem> guideList = new List<GuideItem>();

    UIScrollView BottomView;
    GameObject ViewUp;
    GameObject ViewDown;

    UIScrollView DesView;
    GameObject DesDown;

    protected override void InitPanelProperty()
    {
        m_PanelProperty.bgMode = UIPanelBgMode.NotTransparentBg_NotEvent;
        m_PanelProperty.panelType = UIPanelType.Secondary;
    }
    
    protected override void OnBindPanelElements()
    {
        des = GameObjectUtil.FindChildComponent<UILabel>(transform, "Scroll View/Grid/Label");
        parent = GameObjectUtil.FindChildGO(transform, "TapSelect/Panel/Grid");

        BottomView = GameObjectUtil.FindChildComponent<UIScrollView>(transform, "TapSelect/Panel");
        BottomView.onDragFinished = OnBottomDragFinished;

        ViewUp = GameObjectUtil.FindChildGO(transform, "TapSelect/aUp");
        ViewDown = GameObjectUtil.FindChildGO(transform, "TapSelect/aDown");

        DesView = GameObjectUtil.FindChildComponent<UIScrollView>(transform, "Scroll View");
        DesView.onDragFinished = OnDesDrgFinished;

        DesDown = GameObjectUtil.FindChildGO(transform, "aDown");
    }

    protected override void OnShowPanel()
    {
        for (int i = 1, length = BaseCfgHelper<PlayGuideCfgHelper, PlayGuideCfg>.instance.GetAllCfg().Count; i <= length; i++)
        {
            // Only the missing entries are created: with 5 configs and 3 entries, passes 4 and 5
            // add two.
            if (i > guideList.Count)
            {
                guideList.Add(CreateGuideItem(parent));
            }
        }

        for (int i = 1; i <= guideList.Count; i++)
        {
            // Config ids are read as 1 up to the list length, so entry i - 1 shows config id i.
            guideList[i - 1].UpdateItem(BaseCfgHelper<PlayGuideCfgHelper, PlayGuideCfg>.instance.GetCfg(i));
        }

        var cfg = BaseCfgHelper<PlayGuideCfgHelper, PlayGuideCfg>.instance.GetCfg(1);
        // Without config 1, nothing is selected and the text stays as it was.
        if (cfg == null)
        {
            Debug.Log("GuideCfg Is Null");
            return;
        }

        ContentChange(cfg);
    }

    public void ContentChange(PlayGuideCfg cfg)
    {
        des.text = cfg.Content;
        des.ResizeCollider();

        // Highlights only the entries whose stored config id matches; every other entry is
        // cleared.
        guideList.ForEach(a => a.IsSelested(a.mCfg.id == cfg.id));

        // The text view goes back to the top on each switch.
        ScrollViewUtil.ResetPositionToTop(DesView);
        DesView.DisableSpring();
    }

    public GuideItem CreateGuideItem(GameObject parent)
    {
        if (parent == null)
            return null;

        // The prefab is loaded once and reused for every later entry.
        if (itemPrefab == null)
        {
            itemPrefab = AssetMgr.LoadUIPrefab("UI_Main/PART_Guidebook");
        }

        GameObject go = GameObjectUtil.AddChild(parent, itemPrefab);
        return new GuideItem(go);
    }

    void OnBottomDragFinished()
    {
        if (!BottomView.shouldMoveVertically)
        {
            ViewUp.SetActive(false);
            ViewDown.SetActive(false);
        }
        else
        {
            ViewUp.SetActive(true);
            ViewDown.SetActive(true);
            // At y 0 the up arrow hides and at y 1 the down arrow hides; at 0.5 both stay visible.
            Vector2 position = ScrollViewUtil.CurrentPosition(BottomView);
            if (position.y <= 0)
            {
                ViewUp.SetActive(false);
            }

            if (position.y >= 1)
            {
                ViewDown.SetActive(false);
            }
        }
    }

    void OnDesDrgFinished()
    {
        if (!DesView.shouldMoveVertically)
            DesDown.SetActive(false);
        else
        {
            DesDown.SetActive(true);
            // The down hint hides once the text is scrolled to position 1, the far end.
            if (ScrollViewUtil.CurrentPosition(DesView).y >= 1)
                DesDown.SetActive(false);
        }
    }
}
