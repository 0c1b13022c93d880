/*
 * The constructor loads the prefab once. ResetData grows the item list only to the largest data
 * set seen so far, shows and fills the first data.Count items, and asks the UIGrid to lay them out
 * again. count records how many items are live, and ForeachItem walks only those.
 */
using System;
using System.Collections.Generic;
using UIFramework;
using UnityEngine;

/// <summary>
/// A grid with one item made from the prefab for each data row; items are reused when the data
/// changes and the ones left over are hidden.
/// </summary>
public class LoopGrid<TItem, TData> where TItem : GridPartItem<TData>, new()
{
    /// <summary>
    /// Each new item is bound with this value when it is created, so set it before ResetData first
    /// needs items.
    /// </summary>
    public UIBasePanel parentPanel;
    private GameObject grid;
    private GameObject prefab;
    private UIScrollView scrollView;
    private List<TItem> items = new List<TItem>();
    private int count;

    public LoopGrid(GameObject grid, string prefabPath, UIScrollView scrollView)
    {
        this.grid = grid;
        this.scrollView = scrollView;
        prefab = AssetMgr.LoadUIPrefab(prefabPath);
    }

    public void SetGridMessage(int cellWidth, int cellHeight, int perLine)
    {
        UIGrid g = grid.GetComponent<UIGrid>();
        g.cellWidth = cellWidth;
        g.cellHeight = cellHeight;
        g.maxPerLine = perLine;
    }

    public void ResetData(List<TData> data, bool resetPosition)
    {
        for (int i = 0; i < data.Count; i++)
        {
            // Items are only ever appended, so i reaches items.Count exactly when one more item is
            // needed. For example, 3 items and 5 rows create two.
            if (i == items.Count)
            {
                TItem item = new TItem();
                item.OnBindItemElements(GameObjectUtil.AddChild(grid, prefab), parentPanel);
                items.Add(item);
            }
            items[i].go.SetActive(true);
            items[i].UpdateItem(data[i]);
        }
        for (int i = data.Count; i < items.Count; i++)
        {
            items[i].go.SetActive(false);
        }
        count = data.Count;
        grid.GetComponent<UIGrid>().repositionNow = true;
        if (resetPosition)
        {
            ScrollViewUtil.ResetPositionToTop(scrollView);
        }
    }

    /// <summary>
    /// Skips the hidden items beyond count.
    /// </summary>
    public void ForeachItem(Action<TItem> action)
    {
        for (int i = 0; i < count; i++)
        {
            action(items[i]);
        }
    }
}
