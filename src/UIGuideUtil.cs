/*
 * Finds guide targets by name through GameObject.Find, which returns only active objects, and
 * replays a click by sending OnClick to the found object.
 */
using UnityEngine;

public class UIGuideUtil
{
    public const string GuideButtonName = "CenterCircle";

    public static string CurButtonName = string.Empty;

    public static GameObject GetButtonByName(string name)
    {
        return GameObject.Find(name);
    }

    /// <summary>
    /// 执行按钮的点击事件
    /// </summary>
    public static void ExcuteButtonFuntion(string name)
    {
        GetButtonByName(name).SendMessage("OnClick");
    }
}
