/*
 * Loads UI prefabs and icon textures from Resources, under the UIPrefab and Icons folders.
 */
using UnityEngine;

public static class AssetMgr
{
    public static GameObject LoadUIPrefab(string path)
    {
        return Resources.Load<GameObject>("UIPrefab/" + path);
    }

    public static Texture LoadIcon(string icon)
    {
        return Resources.Load<Texture>("Icons/" + icon);
    }
}
