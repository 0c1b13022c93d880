/*
 * Keeps a table from panel ID to prefab path and logic type, and turns Open_View and Hide_View
 * messages into calls on one logic object per ID. That logic object is created by reflection the
 * first time its ID opens and is kept afterwards. The constructor sets the static Instance, builds
 * a UIRoot object that survives scene loads, registers every panel and then subscribes to both
 * messages. CreatePanelObject instantiates a registered prefab under that root and names it after
 * its ID. IsOnShowing reads a logic's IsShow by reflection, and DestoryAllPanel has each logic
 * destroy its panel, optionally forgetting the logics too.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace UIFramework
{
    /// <summary>
    /// Opens and hides panels on Open_View / Hide_View. Each EPanelID is registered with its
    /// prefab (under Resources/UIPrefab) and its logic class; the logic is created once.
    /// </summary>
    public class UIManager
    {
        /// <summary>
        /// Assigned in the constructor, so a later UIManager would replace it.
        /// </summary>
        public static UIManager Instance;

        /// <summary>
        /// ID to (prefab path, logic type); Register overwrites, so a repeated ID keeps its last
        /// entry.
        /// </summary>
        private Dictionary<EPanelID, KeyValuePair<string, Type>> registry = new Dictionary<EPanelID, KeyValuePair<string, Type>>();
        /// <summary>
        /// Filled on first open of each ID and emptied only by DestoryAllPanel(true).
        /// </summary>
        private Dictionary<EPanelID, ILogicBase> logics = new Dictionary<EPanelID, ILogicBase>();
        private GameObject uiRoot;

        public UIManager()
        {
            Instance = this;
            uiRoot = new GameObject("UIRoot");
            // Keeps the root, and every panel parented to it, alive across scene loads.
            Object.DontDestroyOnLoad(uiRoot);
            Register(EPanelID.Waiting, "UI_Common/Waiting", typeof(UIWaitingLogic));
            // Dialog and OneBtnDialog share UIDialogLogic but still get separate logic instances,
            // because logics is keyed by ID.
            Register(EPanelID.Dialog, "UI_Common/Dialog", typeof(UIDialogLogic));
            Register(EPanelID.OneBtnDialog, "UI_Common/OneBtnDialog", typeof(UIDialogLogic));
            Register(EPanelID.LoadingScene, "UI_Loading/LoadingScene", typeof(UILoadingSceneLogic));
            Register(EPanelID.GuideBook, "UI_Main/GuideBook", typeof(UIPlayerGuideLogic));
            Register(EPanelID.FindEnemy, "UI_PVP/FindEnemy", typeof(UIFindEnemyLogic));
            Register(EPanelID.CaveMission, "UI_Cave/CaveMission", typeof(UICaveBattleLogic));
            Register(EPanelID.WinOrLost, "UI_Cave/WinOrLost", typeof(UIWinOrLostLogic));
            Register(EPanelID.FirstTopup, "UI_Activity/FirstTopup", typeof(UIFirstTopupLogic));
            Register(EPanelID.BuyGift, "UI_Activity/BuyGift", typeof(UIDiscountActivityLogic));
            Register(EPanelID.Loading, "UI_Loading/Loading", typeof(UILoadingLogic));
            Register(EPanelID.MainCity, "UI_Main/MainCity", typeof(UIMainCityLogic));
            Register(EPanelID.Popup, "UI_Popup/Popup", typeof(UIPopupLogic));
            Register(EPanelID.Guide, "UI_Guide/Guide", typeof(UIGuideLogic));
            Register(EPanelID.CardList, "UI_Card/CardList", typeof(UICardListLogic));
            Register(EPanelID.Card, "UI_Card/Card", typeof(UICardLogic));
            Register(EPanelID.Pokedex, "UI_Card/Pokedex", typeof(UIPokedexLogic));
            Register(EPanelID.ChanegePlayerName, "UI_Common/ChangeName", typeof(UIChangeNameLogic));
            Register(EPanelID.GetItem, "UI_Common/GetItem", typeof(UIGetItemLogic));
            Register(EPanelID.GetCard, "UI_Common/GetCard", typeof(UIGetCardLogic));
            Register(EPanelID.PrincipalityInfo, "UI_Principality/PrincipalityInfo", typeof(UIPrincipalityInforLogic));
            Register(EPanelID.CityInfo, "UI_Principality/CityInfo", typeof(UICityInfoLogic));
            Register(EPanelID.CreateCity, "UI_Principality/CreateCity", typeof(UICreateCityLogic));
            Register(EPanelID.CallAttackCity, "UI_Principality/CallAttackCity", typeof(UICallAttackCityLogic));
            Register(EPanelID.CityAttItam, "UI_Principality/CityAttTeam", typeof(UICityAttTeamLogic));
            Register(EPanelID.MaxMap, "UI_Principality/MaxMap", typeof(UIMaxMapLogic));
            Register(EPanelID.AccountChangePwd, "UI_Account/AccountChangePwd", typeof(UIAccountChangePasswordLogic));
            Register(EPanelID.AccountQuestion, "UI_Account/AccountQuestion", typeof(UIAccountQuestionLogic));
            Register(EPanelID.Card_ChangeEquip, "UI_Card/ChangeEquip", typeof(UICardChangeEquipLogic));
            Register(EPanelID.Card_UseItem, "UI_Card/UseItem", typeof(UICardUseItemLogic));
            Register(EPanelID.CardUseFood, "UI_Card/UseFood", typeof(UICardUseFoodLogic));
            Register(EPanelID.Card_LearnSkill, "UI_Card/LearnSkill", typeof(UICardLearnSkillLogic));
            Register(EPanelID.Card_SelectJob, "UI_Card/SelectJob", typeof(UICardSelectJobLogic));
            Register(EPanelID.Card_Transfer, "UI_Card/Transfer", typeof(UICardTransferLogic));
            Register(EPanelID.CardFuse, "UI_Card/SelectFuse", typeof(UICardSelectFuseLogic));
            // Subscribed after all Register calls, so any open it handles sees the full table.
            MessageCenter.AddMessage<object[]>(EMessage.Open_View, OnOpenView);
            MessageCenter.AddMessage<EPanelID>(EMessage.Hide_View, OnHideView);
        }

        private void Register(EPanelID id, string prefabPath, Type logicType)
        {
            registry[id] = new KeyValuePair<string, Type>(prefabPath, logicType);
        }

        /// <summary>
        /// args[0] must be the EPanelID and the rest is panel data; an empty args array would throw
        /// on args[0].
        /// </summary>
        private void OnOpenView(object[] args)
        {
            EPanelID id = (EPanelID)args[0];
            if (!registry.ContainsKey(id))
            {
                Debug.Log("UIManager: no panel for " + id);
                return;
            }
            ILogicBase logic;
            if (!logics.TryGetValue(id, out logic))
            {
                // Needs a public parameterless constructor, and the type must implement ILogicBase
                // or the cast throws.
                logic = (ILogicBase)Activator.CreateInstance(registry[id].Value);
                logics[id] = logic;
            }
            // For Open_View with (GetCard, 7), args is {GetCard, 7} and data becomes {7}; with
            // only the ID, data is an empty array, not null.
            object[] data = new object[args.Length - 1];
            Array.Copy(args, 1, data, 0, data.Length);
            logic.Show(id, data);
        }

        /// <summary>
        /// A Hide_View for an ID never opened does nothing; UIBasePanel.Hide posts this message.
        /// </summary>
        private void OnHideView(EPanelID id)
        {
            ILogicBase logic;
            if (logics.TryGetValue(id, out logic))
            {
                logic.Hide();
            }
        }

        internal GameObject CreatePanelObject(EPanelID id)
        {
            // Indexes registry directly, so an unregistered ID throws KeyNotFoundException.
            GameObject go = Object.Instantiate(AssetMgr.LoadUIPrefab(registry[id].Key), uiRoot.transform);
            go.name = id.ToString();
            return go;
        }

        public bool IsOnShowing(EPanelID id)
        {
            ILogicBase logic;
            // False for an ID never opened; otherwise the logic type must expose a public bool
            // IsShow property, read by reflection.
            return logics.TryGetValue(id, out logic) && (bool)logic.GetType().GetProperty("IsShow").GetValue(logic);
        }

        /// <summary>
        /// Destroys every panel object; with clearLogic the logics are dropped too.
        /// </summary>
        public void DestoryAllPanel(bool clearLogic)
        {
            // With clearLogic false the logic objects stay in the dictionary and are reused by the
            // next open.
            foreach (ILogicBase logic in logics.Values)
            {
                logic.Destroy();
            }
            if (clearLogic)
            {
                logics.Clear();
            }
        }
    }
}
