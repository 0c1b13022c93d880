/*
 * Wires the main city panel's buttons to gate checks and view-opening messages, and keeps the
 * state of which city and battle mode the player is in. UIMainCityLogic assigns one click handler
 * per button in InitPanel; most of them check the module's open flag and then post Open_View,
 * while some instead set a data manager flag and send a server request. It also fills AddObserver
 * and RemoveObserver, which subscribe and unsubscribe the panel's refresh methods in matching
 * pairs. UIMainCityUtil is a singleton whose constructor flips its city flags on leave and back
 * messages. Its scene-switching methods set battleType, which CurrentMapID reads to pick a map id.
 */
using UnityEngine;
using System.Collections.Generic;
using UIFramework;
using battle;

/// <summary>
/// ui主界面控制类
/// </summary>
public class UIMainCityLogic : UIBaseLogic<UiMainCityPanel>
{
    public UIMainCityLogic()
    { }
    /// <summary>
    /// After the base show logic runs, showing the main city also posts a request to open the top
    /// bar view.
    /// </summary>
    public override void Show(UIFramework.EPanelID mPanelId, object[] mData = null)
    {
        base.Show(mPanelId, mData);
        MessageCenter.PostMessage(EMessage.Open_View, EPanelID.MainTopBar);
    }

    /// <summary>
    /// Each handler gets the clicked GameObject but ignores it. The gate pattern returns silently
    /// for any flag other than Open, not only for a closed module.
    /// </summary>
    protected override void InitPanel()
    {
        #region UI

        panel.OnBag = (GameObject g) =>
        {
            if (ModuleOpenCfgHelper.instance.CheackOpenFlag(ModuleType.Bag) != OpenFlag.Open)
            {
                return;
            }
            MessageCenter.PostMessage(EMessage.Open_View, EPanelID.Bag);
        };
        panel.OnCommonTask = (GameObject g) =>
        {
            if (ModuleOpenCfgHelper.instance.CheackOpenFlag(ModuleType.Task_Monster) != OpenFlag.Open)
            {
                return;
            }
            MessageCenter.PostMessage(EMessage.Open_View, EPanelID.FightMission);
        };
        panel.OnDailyTask = (GameObject g) =>
        {
            if (ModuleOpenCfgHelper.instance.CheackOpenFlag(ModuleType.Task_Daily) != OpenFlag.Open)
            {
                return;
            }
            MessageCenter.PostMessage(EMessage.Open_View, EPanelID.DailyMission);
        };
        panel.OnFight = (GameObject g) =>
        {
            if (ModuleOpenCfgHelper.instance.CheackOpenFlag(ModuleType.Dekaron) != OpenFlag.Open)
            {
                return;
            }
            MessageCenter.PostMessage(EMessage.Open_View, EPanelID.FindEnemy);
        };
        // Mail has no module gate and opens on every click.
        panel.OnMail = (GameObject g) =>
        {
            MessageCenter.PostMessage(EMessage.Open_View, EPanelID.Mail);
        };
        panel.OnFirstTopup = (GameObject g) =>
        {
            //已获得 不允许点击
            if (PureSingleton<UIFirstTopupDataMgr>.instance.state == UIFirstTopupNetVo.FirstChangeState.Already_Get)
                return;
            // Any first top-up state other than Already_Get opens the panel.
            MessageCenter.PostMessage(EMessage.Open_View, EPanelID.FirstTopup);
        };        
        panel.OnRank = (GameObject g) =>
        {
            if (ModuleOpenCfgHelper.instance.CheackOpenFlag(ModuleType.Rank) != OpenFlag.Open)
            {
                return;
            }
            MessageCenter.PostMessage(EMessage.Open_View, EPanelID.Ranking);
        };
        panel.OnRole = (GameObject g) =>
        {
            if (ModuleOpenCfgHelper.instance.CheackOpenFlag(ModuleType.Card) != OpenFlag.Open)
            {
                return;
            }
            // Opens the card list with the Role rule; the Pokedex button below opens the same
            // panel with a different rule.
            MessageCenter.PostMessage(EMessage.Open_View, EPanelID.CardList, CardRule.Role);  
        };
        panel.OnShop = (GameObject g) =>
        {
            if (ModuleOpenCfgHelper.instance.CheackOpenFlag(ModuleType.Shop) != OpenFlag.Open)
            {
                return;
            }
            // This handler opens no view itself. It sets the shop data manager's isOpen flag and
            // then sends the shop info request, so what follows depends on that flag and on how
            // the request is handled.
            PureSingleton<UIShopDataMgr>.instance.isOpen = true;
            UIShopRequest.GetShopInfo();
        };
        panel.OnBuyGift = (GameObject g) =>
        {

            // Both conditions must pass: the random activity must be open and its current id must
            // be nonzero. For example, an open activity whose currRandomActivityId is 0 still
            // ignores the click.
            if (!PureSingleton<UIDiscountActivityDataMgr>.instance.randomActivityItem.RandomActivityOpen ||
                    PureSingleton<UIDiscountActivityDataMgr>.instance.randomActivityItem.currRandomActivityId == 0)
                return;
            MessageCenter.PostMessage(EMessage.Open_View, EPanelID.BuyGift);
        };
        panel.OnWorldBoss = (GameObject g) =>
        {
            if (ModuleOpenCfgHelper.instance.CheackOpenFlag(ModuleType.World_Boss) != OpenFlag.Open)
            {
                return;
            }
            // Like the shop, the world boss button only sends a request and opens no panel
            // directly.
            UIWorldBossRequest.GetBossnfo();
        };
        panel.OnWelfare = (GameObject g) =>            
        {
            if (ModuleOpenCfgHelper.instance.CheackOpenFlag(ModuleType.Welfare) != OpenFlag.Open)
            {
                return;
            }
            // The online flag is set before the request, in the same order as the shop and hire
            // corps handlers.
            PureSingleton<UIWelfareDatMgr>.instance.isOpenOnline = true;
            UIWelfareRequest.GetOnlineInfo();
        };
        // The pokedex has no module gate.
        panel.OnPokedex = (GameObject g) =>
        {
            MessageCenter.PostMessage(EMessage.Open_View, EPanelID.CardList,CardRule.Pokedex);
        };
        panel.OnPrincipality = (GameObject g) =>
        {
            if (ModuleOpenCfgHelper.instance.CheackOpenFlag(ModuleType.UI_Main_GuildBtn) != OpenFlag.Open)
            {
                return;
            }
            // With countryId 0, the Principality view opens at once. Otherwise the view is first
            // registered with OpenViewMgr, and then a country info request is sent for that id.
            if (PlayerData.playerVo.countryId == 0)
            {
                //打开国家列表
                MessageCenter.PostMessage(EMessage.Open_View, EPanelID.Principality);
            }
            else
            {
                //打开国家界面
                PureSingleton<OpenViewMgr>.instance.AddView(EPanelID.Principality);
                UIPrincipalityRequest.GetCountryInfo(PlayerData.playerVo.countryId);                
            }
        };
        panel.OnHireCorps = (GameObject g) =>
        {
            if (ModuleOpenCfgHelper.instance.CheackOpenFlag(ModuleType.UI_Main_HireCorpsBtn) != OpenFlag.Open)
            {
                return;
            }
            PureSingleton<UIHireCorpsDataMgr>.instance.isOpenHireCorpsPanel = true;
            UIHireCorpsRequest.GetMercenaryInfo();           
        };
        panel.OnGuideBook = (GameObject g) =>
        {
            MessageCenter.PostMessage(EMessage.Open_View, EPanelID.GuideBook);
        };
        panel.OnBBSClick = (GameObject g) =>
        {
            // Application.OpenURL hands the configured link to the platform, which opens it
            // outside the game.
            Application.OpenURL(WorldRule.main_bbsBtn_link);
        };
        // Every subscription here has a twin in RemoveObserver with the same message, type
        // argument and handler. Adding, removing or retyping one without the other leaves the two
        // lists out of step.
        panel.AddObserver = () =>
        {
            MessageCenter.AddMessage(EMessage.Get_DisActRam_Data, panel.CheckRandom);
            MessageCenter.AddMessage(EMessage.Change_FirstTopup, panel.CheckFirstTopup);
            MessageCenter.AddMessage(EMessage.WorldBossOpen, panel.CheckWorldBossCloseOrOpen);
            MessageCenter.AddMessage<bool>(EMessage.MainDailyTaskChange, panel.CheckDailyTask);
            MessageCenter.AddMessage<bool>(EMessage.MainMonsterMarkChange, panel.CheckMonsterTask);
            MessageCenter.AddMessage<bool>(EMessage.MainMailMarkChange, panel.CheckMail);
            MessageCenter.AddMessage<bool>(EMessage.RedPoint_Welfare, panel.CheckWelfare);
            MessageCenter.AddMessage<bool>(EMessage.MainShopMackChange, panel.CheckShop);
            MessageCenter.AddMessage<GuajiRewardData>(EMessage.Create_Guaji_Reward, panel.CreateRewatdItem);
            MessageCenter.AddMessage(EMessage.Change_Reward_Position, panel.ChangeReward);
            MessageCenter.AddMessage(EMessage.Locke_Level_Refresh, panel.SetAllLock);
        };
        panel.RemoveObserver = () =>
        {
            MessageCenter.RemoveMessage(EMessage.Get_DisActRam_Data, panel.CheckRandom);
            MessageCenter.RemoveMessage(EMessage.Change_FirstTopup, panel.CheckFirstTopup);
            MessageCenter.RemoveMessage(EMessage.WorldBossOpen, panel.CheckWorldBossCloseOrOpen);
            MessageCenter.RemoveMessage<bool>(EMessage.MainDailyTaskChange, panel.CheckDailyTask);
            MessageCenter.RemoveMessage<bool>(EMessage.MainMonsterMarkChange, panel.CheckMonsterTask);
            MessageCenter.RemoveMessage<bool>(EMessage.MainMailMarkChange, panel.CheckMail);
            MessageCenter.RemoveMessage<bool>(EMessage.RedPoint_Welfare, panel.CheckWelfare);
            MessageCenter.RemoveMessage<bool>(EMessage.MainShopMackChange, panel.CheckShop);
            MessageCenter.RemoveMessage<GuajiRewardData>(EMessage.Create_Guaji_Reward, panel.CreateRewatdItem);
            MessageCenter.RemoveMessage(EMessage.Change_Reward_Position, panel.ChangeReward);
            MessageCenter.RemoveMessage(EMessage.Locke_Level_Refresh, panel.SetAllLock);
        };
        #endregion


    }


}

/// <summary>
/// A process-wide singleton holding the current city flags, battle mode and map id that the methods
/// below set and read.
/// </summary>
public class UIMainCityUtil : PureSingleton<UIMainCityUtil>
{
    /// <summary>
    /// Starts true and is changed only by the Leave_Main_City and Back_Main_City handlers
    /// registered in the constructor.
    /// </summary>
    public bool IsInMainCity = true;
    public bool IsInMyCity;
    public bool isChangeCity;
    public GameType.BattleType battleType;
    /// <summary>
    /// Read and cleared by CreateMyCityView; nothing here sets it to true.
    /// </summary>
    public bool isFirstTimeEnter;
    /// <summary>
    /// Set by SwitchCity, but CurrentMapID returns it only in PvpBattle mode.
    /// </summary>
    public int currentMapID;
    /// <summary>
    /// Registers four lambdas with no matching removal. They stay subscribed for the life of the
    /// singleton.
    /// </summary>
    public UIMainCityUtil()
    {
        MessageCenter.AddMessage(EMessage.Leave_Main_City, () =>
        {
            IsInMainCity = false;

        });


        MessageCenter.AddMessage(EMessage.Back_Main_City, () =>
        {
            IsInMainCity = true;

        });

        MessageCenter.AddMessage(EMessage.Leave_My_City, () =>
        {
            IsInMyCity = false;

        });


        MessageCenter.AddMessage(EMessage.Back_My_City, () =>
        {
            IsInMyCity = true;

        });
    }
    /// <summary>
    /// The result depends on battleType. After SwitchCity(3) battleType is NONE, so the getter
    /// returns buildingData.mapId rather than 3, whereas after SwitchCity(3, true) it returns 3.
    /// Boss and country modes return the fixed values 100 and 101, and any other mode returns 0.
    /// </summary>
    public int CurrentMapID
    {
        get
        {
            if (PureSingleton<UIMainCityUtil>.instance.battleType == GameType.BattleType.PvpBattle)
            {
                return currentMapID;
            }
            else if (PureSingleton<UIMainCityUtil>.instance.battleType == GameType.BattleType.NONE)
            {
                return PureSingleton<UIMainCityDataMgr>.instance.buildingData.mapId;
            }
            else if (PureSingleton<UIMainCityUtil>.instance.battleType == GameType.BattleType.WorldBossBattle)
            {
                return 100;
            }
            else if (PureSingleton<UIMainCityUtil>.instance.battleType == GameType.BattleType.CountryBattle)
            {
                return 101;
            }
            else
            {
                return 0;
            }
        }
    }
 
    /// <summary>
    /// State, music, actor clearing and the loading view all happen before the map id is checked.
    /// An id outside 1 to 4 therefore logs an error after those steps have already run, and no
    /// scene is loaded.
    /// </summary>
    public void SwitchCity(int mapID,bool isPk = false)
    {
        isChangeCity = true;
        if (isPk)
        {
            battleType = GameType.BattleType.PvpBattle;
            PureSingleton<SoundMgr>.instance.PlayBgMusic(BGMType.pk);
        }
        else
        {
            battleType = GameType.BattleType.NONE;
            PureSingleton<SoundMgr>.instance.PlayBgMusic(BGMType.main);
        }
       
        currentMapID = mapID;
        // Actors are cleared before the new scene loads.
        PureSingleton<HBattleActorMgr>.instance.ClearAll();
        MessageCenter.PostMessage(EMessage.Open_View, UIFramework.EPanelID.Loading);
        if (mapID == 1)
        {

            UnityEngine.SceneManagement.SceneManager.LoadScene("ditu");
        }
        else if (mapID == 2)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("ditu2");
        }
        else if (mapID == 3)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("ditu3");
        }
        else if (mapID == 4)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("ditu4");
        }
        else
        {
            OutLog.LogError("map id is not found,id=" + mapID);
        }
    }
    /// <summary>
    /// Unlike SwitchCity, this destroys all panels and sets IsInMyCity directly without posting
    /// Leave_My_City. EnterCountryCity does post that message.
    /// </summary>
    public  void EnterBossCity()
    {
        PureSingleton<SoundMgr>.instance.PlayBgMusic(BGMType.boss);
        HBattleActorUtil.currNear = 1;
        isChangeCity = true;
        battleType = GameType.BattleType.WorldBossBattle;
        IsInMyCity = false;
        PureSingleton<HBattleActorMgr>.instance.ClearAll();
        UIFramework.UIManager.Instance.DestoryAllPanel(true);
        MessageCenter.PostMessage(EMessage.Open_View, UIFramework.EPanelID.Loading);
        UnityEngine.SceneManagement.SceneManager.LoadScene("boss");
        // Because every panel was destroyed above, the boss overlays are reopened through this
        // delayed callback. The callback is scheduled after LoadScene is called.
        TimerBaseManager<TimerManager>.instance.DoFrameOnce(5, CreateBossCityView, false);
    }
    /// <summary>
    /// Reopens the actor, damage and boss health views for the boss scene.
    /// </summary>
    void CreateBossCityView()
    {       
        MessageCenter.PostMessage(EMessage.Open_View, UIFramework.EPanelID.BattleActor);
        MessageCenter.PostMessage(EMessage.Open_View, UIFramework.EPanelID.BattkeActorDamage);
        MessageCenter.PostMessage(EMessage.Open_View, UIFramework.EPanelID.BossBlood);
    }
    /// <summary>
    /// Opens the main city view and its overlays. On the first entry it shows only the first popup
    /// config of the FirstTime type. The flag is cleared even when that list is empty, so the check
    /// runs once. FightFinished is then called on every entry.
    /// </summary>
    public void CreateMyCityView()
    {
        MessageCenter.PostMessage(EMessage.Open_View, UIFramework.EPanelID.MainCity);
        MessageCenter.PostMessage(EMessage.Open_View, UIFramework.EPanelID.BattleActor);
        MessageCenter.PostMessage(EMessage.Open_View, UIFramework.EPanelID.BattkeActorDamage);
        MessageCenter.PostMessage(EMessage.Open_View, UIFramework.EPanelID.BuilidngTips);
        MessageCenter.PostMessage(EMessage.Open_View, UIFramework.EPanelID.SourceNum);
        if (isFirstTimeEnter)
        {
            List<PopupCfg> firstOpenList = BaseCfgHelper<PopupCfgHelper, PopupCfg>.instance.GetCfgByType(TriggerType.FirstTime);
            if (firstOpenList.Count > 0)
            {
                PopupCfg popupCfg = firstOpenList[0];
                PureSingleton<UIPopupDataMgr>.instance.OpenView(popupCfg);
            }
            isFirstTimeEnter = false;
        }
        PureSingleton<MonsterTaskBattleDataMgr>.instance.FightFinished();
    }

    internal void EnterCountryCity()
    {
        PureSingleton<SoundMgr>.instance.PlayBgMusic(BGMType.Country);
        // The constructor's handler for this message already sets IsInMyCity to false, and the
        // line below sets it again directly.
        MessageCenter.PostMessage(EMessage.Leave_My_City);
        isChangeCity = true;
        battleType =  GameType.BattleType.CountryBattle;
        IsInMyCity = false;
        PureSingleton<HBattleActorMgr>.instance.ClearAll();
        UIFramework.UIManager.Instance.DestoryAllPanel(true);
        MessageCenter.PostMessage(EMessage.Open_View, UIFramework.EPanelID.Loading);
        UnityEngine.SceneManagement.SceneManager.LoadScene("gongguo");
        // As in EnterBossCity, the overlays open five frames later, after the scene has loaded.
        TimerBaseManager<TimerManager>.instance.DoFrameOnce(5, CreateCountryView, false);
    }
    /// <summary>
    /// Matches CreateBossCityView except that the third view opened is Fight instead of BossBlood.
    /// </summary>
    void CreateCountryView()
    {
        MessageCenter.PostMessage(EMessage.Open_View, UIFramework.EPanelID.BattleActor);
        MessageCenter.PostMessage(EMessage.Open_View, UIFramework.EPanelID.BattkeActorDamage);
        MessageCenter.PostMessage(EMessage.Open_View, UIFramework.EPanelID.Fight);

    }
}
