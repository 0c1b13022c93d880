using UnityEngine;

/// <summary>
/// Finding and adding child objects by path ("a/b/c", relative to the given object).
/// </summary>
public static class GameObjectUtil
{
    /// <summary>
    /// The copy is named after the prefab and its place under the parent (PART_Item0, PART_Item1
    /// ...), so that each one has a path of its own.
    /// </summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = Object.Instantiate(prefab, parent.transform);
        go.name = prefab.name + (parent.transform.childCount - 1);
        go.SetActive(true);
        return go;
    }

    public static GameObject FindChildGO(this Transform t, string path)
    {
        Transform child = t.Find(path);
        return child == null ? null : child.gameObject;
    }

    public static T FindChildComponent<T>(this Transform t, string path) where T : Component
    {
        Transform child = t.Find(path);
        return child == null ? null : child.GetComponent<T>();
    }

    public static T FindChildComponent<T>(this GameObject go, string path) where T : Component
    {
        return FindChildComponent<T>(go.transform, path);
    }

    public static Transform FindChildTF(GameObject go, string path)
    {
        return go.transform.Find(path);
    }

    public static GameObject FindChild(GameObject go, string path)
    {
        return FindChildGO(go.transform, path);
    }

    /// <summary>
    /// Destroys the children of go; with includeInactive false only the active ones go.
    /// </summary>
    public static void DestroyChildren(GameObject go, bool includeInactive)
    {
        for (int i = go.transform.childCount - 1; i >= 0; i--)
        {
            GameObject child = go.transform.GetChild(i).gameObject;
            if (includeInactive || child.activeSelf)
            {
                Object.Destroy(child);
            }
        }
    }
}
