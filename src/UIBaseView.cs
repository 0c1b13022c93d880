using UnityEngine;

/// <summary>
/// A part of a panel that shows, hides and updates on its own.
/// </summary>
public class UIBaseView
{
    public GameObject go;

    public UIBaseView(GameObject go)
    {
        this.go = go;
    }

    public virtual void UpdateView()
    {
    }

    public void ShowView()
    {
        go.SetActive(true);
        UpdateView();
    }

    public void HideView()
    {
        go.SetActive(false);
    }
}
