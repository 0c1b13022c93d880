using EPNet;
using MultiTasks;
using UIFramework;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The class Unity starts: it reads the configs and strings, creates the UIManager, shows the
/// loading scene and starts the game; each frame it runs what other threads queued and the timers.
/// A loaded map's scene posts Map_Change and, in the player's own city, opens the city's views.
/// </summary>
public class Engine : MonoBehaviour
{
    public static Engine Instance;

    void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
        SceneManager.sceneLoaded += OnSceneLoaded;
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
        GameSocket.Register(ENetModule.PVP, battle.PKBattleReception.instance);
        GameSocket.Register(ENetModule.CAVEBATTLE, battle.UICaveTaskReception.instance);
        GameSocket.Register(ENetModule.ACTIVITY, UIFirstTopupReception.instance);
        GameSocket.Register(ENetModule.COUNTRY, UIPrincipalityReception.instance);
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

    void OnDestroy()
    {
        SceneManager.sceneLoaded -= OnSceneLoaded;
    }

    void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        MessageCenter.PostMessage(EMessage.Loading_Set_Value, 1f, Language.text("loading_done"));
        MessageCenter.PostMessage(EMessage.Map_Change);
        if (PureSingleton<UIMainCityUtil>.instance.battleType == GameType.BattleType.NONE)
        {
            MessageCenter.PostMessage(EMessage.Back_My_City);
            PureSingleton<UIMainCityUtil>.instance.CreateMyCityView();
        }
    }
}
