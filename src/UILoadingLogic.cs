/*
 * Drives the loading panel. While the panel is shown, progress arrives through the
 * Loading_Set_Value message. The panel hides itself on a map change that the main-city util flags
 * as a city change made outside the init request. The static UpdateProgressBarValue lets other
 * threads post progress: it signals the UI thread and uses the most recently constructed instance.
 */
using UIFramework;
using System;
using MultiTasks;

/// <summary>
/// 加载进度界面
/// </summary>
public class UILoadingLogic : UIBaseLogic<UiLoadingPanel>
{
    private static UILoadingLogic instance;
    public UILoadingLogic()
    {
        // The most recently constructed logic becomes the target of the static update.
        instance = this;
    }

    protected override void InitPanel()
    {
        this.panel.AddObserver = () =>
        {
            MessageCenter.AddMessage<float, string>(EMessage.Loading_Set_Value, SetValue);
            MessageCenter.AddMessage(EMessage.Map_Change, OnChangeMap);
        };

        this.panel.RemoveObserver = () =>
        {
            MessageCenter.RemoveMessage<float, string>(EMessage.Loading_Set_Value, SetValue);
            MessageCenter.RemoveMessage(EMessage.Map_Change, OnChangeMap);
        };
    }

    private void OnChangeMap()
    {
        if (PureSingleton<UIMainCityUtil>.instance.isChangeCity && !GameInitRequest.isInitRequest)
        {
            // The flag is cleared first, so a later map change does not hide the panel unless the
            // flag is set again.
            PureSingleton<UIMainCityUtil>.instance.isChangeCity = false;
            this.Hide();
        }
    }

    private void SetValue(float v, string description)
    {
        // Progress that arrives while the panel is hidden is dropped.
        if (IsShow)
            this.panel.SetValue(v, description);
    }

    public static void UpdateProgressBarValue(float v, string description)
    {
        try {
            MultiTasks.UIThreadEventMgr.SignalUIThread (new System.Action (()=> {
        
                instance.SetValue (v, description);
            }));
        } catch (System.Exception e) {
            OutLog.LogError (e.Message, e.StackTrace);
        }
    }
}
