using EPNet;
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
        SettingData.Load();
    }

    void Start()
    {
        MessageCenter.PostMessage(EMessage.Open_View, EPanelID.LoadingScene);
        UILoadingSceneLogic.UpdateProgressBarValue(0.2f, Language.text("loading_config"));
        GameSocket.Register(ENetModule.ROLE, UIRoleReception.instance);
        GameSocket.Register(ENetModule.GOOD, UIGoodsReception.instance);
        GameSocket.Register(ENetModule.CARD, UICardReception.instance);
        GameSocket.Register(ENetModule.BUILDING, UIMainCityReception.instance);
        if (!GameSocket.Connect(PathRule.GameServerHost, PathRule.GameServerPort))
        {
            UIDialog.Show("ui_connect_fail");
            return;
        }
        UILoadingSceneLogic.UpdateProgressBarValue(0.4f, Language.text("loading_connect"));
        GameInitRequest.Start();
    }

    void Update()
    {
        UIThreadEventMgr.Update();
        TimerBaseManager<TimerManager>.instance.Update();
    }
}
