using UIFramework;
using UnityEngine;

/// <summary>
/// An item of a LoopGrid: bound once to its object, then updated with each data row it shows.
/// </summary>
public abstract class GridPartItem<T>
{
    public GameObject go;
    protected UIBasePanel parent;

    public virtual void OnBindItemElements(GameObject go, UIBasePanel parent, params object[] initArgs)
    {
        this.go = go;
        this.parent = parent;
    }

    public abstract void UpdateItem(T data);
}
