using MultiTasks;
using UIFramework;
using UnityEngine;

/// <summary>
/// The class Unity starts: it reads the configs and strings, creates the UIManager, shows the
/// loading scene and starts the game; each frame it runs what other threads queued and the timers.
/// </summary>
public class Engine : MonoBehaviour
{
    public static Engine Instance;

    void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
        PureSingleton<ConfigMgr>.instance.ReadAll();
        new UIManager();
    }

    void Start()
    {
        MessageCenter.PostMessage(EMessage.Open_View, EPanelID.LoadingScene);
        UILoadingSceneLogic.UpdateProgressBarValue(0.2f, Language.text("loading_config"));
    }

    void Update()
    {
        UIThreadEventMgr.Update();
        TimerBaseManager<TimerManager>.instance.Update();
    }
}
