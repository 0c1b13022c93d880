/*
 * Drives the scene-loading panel in the same way as the plain loading logic. Progress arrives
 * through Loading_Map_Set_Value or through the static UpdateProgressBarValue, which hands the call
 * to the UI thread. Progress is applied only while the panel is shown.
 */
using UIFramework;
using System;
using MultiTasks;

/// <summary>
/// 加载场景界面
/// </summary>
public class UILoadingSceneLogic : UIBaseLogic<UiLoadingScenePanel>
{
    private static UILoadingSceneLogic instance;
    public UILoadingSceneLogic()
    {
        // Each construction replaces the static target that UpdateProgressBarValue calls.
        instance = this;
    }

    protected override void InitPanel()
    {
        this.panel.AddObserver = () =>
        {
            MessageCenter.AddMessage<float, string>(EMessage.Loading_Map_Set_Value, SetValue);
        };

        this.panel.RemoveObserver = () =>
        {
            MessageCenter.RemoveMessage<float, string>(EMessage.Loading_Map_Set_Value, SetValue);
        };
    }

    private void SetValue(float v, string description)
    {
        if (IsShow)
            this.panel.SetValue(v, description);
    }

    public static void UpdateProgressBarValue(float v, string description)
    {
        try
        {
            UIThreadEventMgr.SignalUIThread(new Action(() =>
            {
                instance.SetValue(v, description);
            }));
        }
        catch (Exception e)
        {
            OutLog.LogError(e.Message, e.StackTrace);
        }
    }
}
