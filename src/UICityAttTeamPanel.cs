/*
 * Lists the attack team from UIPrincipalityDataMgr in a grid. Each item is made from a prefab that
 * is loaded once, when the elements are bound.
 */
using UIFramework;
using UnityEngine;

/// <summary>
/// The attack team: one item a member, with the member's name and level.
/// </summary>
public class UICityAttTeamPanel : UIBasePanel
{
    UIGrid grid;
    GameObject itemPrefab;

    protected override void InitPanelProperty()
    {
        m_PanelProperty.bgMode = UIPanelBgMode.TransparentBg_Event;
        m_PanelProperty.panelType = UIPanelType.Secondary;
    }

    protected override void OnBindPanelElements()
    {
        grid = transform.FindChildComponent<UIGrid>("Grid");
        itemPrefab = AssetMgr.LoadUIPrefab("UI_Principality/PART_AttItem");
    }

    protected override void OnShowPanel()
    {
        RefreshPanel();
    }

    /// <summary>
    /// Items are reused; those past the team's size are hidden.
    /// </summary>
    public void RefreshPanel()
    {
        var team = PureSingleton<UIPrincipalityDataMgr>.instance.attTeam;
        Transform parent = grid.transform;
        for (int i = 0; i < team.Count; i++)
        {
            // Child i is reused when it exists. Otherwise a new item is added from the prefab,
            // e.g. 3 children and 5 members add two items.
            GameObject go = i < parent.childCount ? parent.GetChild(i).gameObject : GameObjectUtil.AddChild(grid.gameObject, itemPrefab);
            go.SetActive(true);
            go.FindChildComponent<UILabel>("LabelName").text = team[i].name;
            go.FindChildComponent<UILabel>("LabelLevel").text = team[i].level.ToString();
        }
        // Children left over from a bigger team are hidden, not destroyed, so a later refresh can
        // reuse them.
        for (int i = team.Count; i < parent.childCount; i++)
        {
            parent.GetChild(i).gameObject.SetActive(false);
        }
        grid.repositionNow = true;
    }
}
