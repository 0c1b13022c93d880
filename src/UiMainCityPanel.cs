/*
 * Drives the main city screen's buttons, lock icons, red points and reward list. AddDelegate binds
 * each named child button's click to the matching public On* delegate. Each time the panel shows,
 * OnShowPanel resets the Lock children from the modules table and the marks that depend on data
 * managers. Other code calls the public Check* methods to show or hide one button's Mark, and
 * CreateRewatdItem to add a reward item to the Rewards grid.
 */
using System.Collections.Generic;
using UIFramework;

/// <summary>
/// The main city: a button per module, each with the Lock shown while the player's level has not
/// opened its module and the Mark of its red point, and the idle rewards waiting to be picked up.
/// </summary>
public class UiMainCityPanel : UIBasePanel
{
    public UIEventListener.VoidDelegate OnBag, OnCommonTask, OnDailyTask, OnFight, OnMail, OnFirstTopup, OnRank, OnRole,
        OnShop, OnBuyGift, OnWorldBoss, OnWelfare, OnPokedex, OnPrincipality, OnHireCorps, OnGuideBook, OnBBSClick;

    /// <summary>
    /// Only buttons listed here get a lock check; BtnMail, BtnFirstTopup, BtnBuyGift, BtnPokedex,
    /// BtnGuideBook and BtnBBS are absent, so SetAllLock never changes their Lock child.
    /// </summary>
    private Dictionary<string, ModuleType> modules = new Dictionary<string, ModuleType>
    {
        { "BtnBag", ModuleType.Bag }, { "BtnCommonTask", ModuleType.Task_Monster }, { "BtnDailyTask", ModuleType.Task_Daily },
        { "BtnFight", ModuleType.Dekaron }, { "BtnRank", ModuleType.Rank }, { "BtnRole", ModuleType.Card },
        { "BtnShop", ModuleType.Shop }, { "BtnWorldBoss", ModuleType.World_Boss }, { "BtnWelfare", ModuleType.Welfare },
        { "BtnPrincipality", ModuleType.UI_Main_GuildBtn }, { "BtnHireCorps", ModuleType.UI_Main_HireCorpsBtn },
    };
    private UIGrid rewards;

    protected override void InitPanelProperty()
    {
        m_PanelProperty.bgMode = UIPanelBgMode.None;
        m_PanelProperty.panelType = UIPanelType.MainCity;
    }

    protected override void OnBindPanelElements()
    {
        rewards = transform.FindChildComponent<UIGrid>("Rewards");
    }

    protected override void AddDelegate()
    {
        Listen("BtnBag", OnBag);
        Listen("BtnCommonTask", OnCommonTask);
        Listen("BtnDailyTask", OnDailyTask);
        Listen("BtnFight", OnFight);
        Listen("BtnMail", OnMail);
        Listen("BtnFirstTopup", OnFirstTopup);
        Listen("BtnRank", OnRank);
        Listen("BtnRole", OnRole);
        Listen("BtnShop", OnShop);
        Listen("BtnBuyGift", OnBuyGift);
        Listen("BtnWorldBoss", OnWorldBoss);
        Listen("BtnWelfare", OnWelfare);
        Listen("BtnPokedex", OnPokedex);
        Listen("BtnPrincipality", OnPrincipality);
        Listen("BtnHireCorps", OnHireCorps);
        Listen("BtnGuideBook", OnGuideBook);
        Listen("BtnBBS", OnBBSClick);
    }

    void Listen(string button, UIEventListener.VoidDelegate onClick)
    {
        // The delegate's value at this moment is stored, so an On* field assigned after
        // AddDelegate does not reach its button, and a field still null here stores null as the
        // handler.
        MyEventListener.Get(transform.FindChildGO(button)).onClick = onClick;
    }

    protected override void OnShowPanel()
    {
        // Runs on every show, so locks and marks follow level or data changes made while the panel
        // was hidden.
        SetAllLock();
        CheckRandom();
        CheckFirstTopup();
        CheckWorldBossCloseOrOpen();
    }

    public void SetAllLock()
    {
        foreach (KeyValuePair<string, ModuleType> module in modules)
        {
            // The Lock child is shown for every OpenFlag other than Open.
            transform.FindChildGO(module.Key + "/Lock").SetActive(ModuleOpenCfgHelper.instance.CheackOpenFlag(module.Value) != OpenFlag.Open);
        }
    }

    void Mark(string button, bool show)
    {
        // A button's red point is its child named Mark, found by the path button + "/Mark", e.g.
        // BtnShop/Mark.
        transform.FindChildGO(button + "/Mark").SetActive(show);
    }

    public void CheckRandom()
    {
        RandomActivityItem activity = PureSingleton<UIDiscountActivityDataMgr>.instance.randomActivityItem;
        // The gift mark needs both the activity open and a current activity id other than 0; an
        // open activity with id 0 leaves it hidden.
        Mark("BtnBuyGift", activity.RandomActivityOpen && activity.currRandomActivityId != 0);
    }

    /// <summary>
    /// The first top-up's button goes once its reward is taken; its mark shows while it can be.
    /// </summary>
    public void CheckFirstTopup()
    {
        UIFirstTopupNetVo.FirstChangeState state = PureSingleton<UIFirstTopupDataMgr>.instance.state;
        // The button hides only in Already_Get; in CanGet it shows with its mark, in any other
        // state without.
        transform.FindChildGO("BtnFirstTopup").SetActive(state != UIFirstTopupNetVo.FirstChangeState.Already_Get);
        Mark("BtnFirstTopup", state == UIFirstTopupNetVo.FirstChangeState.CanGet);
    }

    public void CheckWorldBossCloseOrOpen()
    {
        Mark("BtnWorldBoss", PureSingleton<UIWorldBossDataMgr>.instance.isOpen);
    }

    public void CheckDailyTask(bool show)
    {
        Mark("BtnDailyTask", show);
    }

    public void CheckMonsterTask(bool show)
    {
        Mark("BtnCommonTask", show);
    }

    public void CheckMail(bool show)
    {
        Mark("BtnMail", show);
    }

    public void CheckWelfare(bool show)
    {
        Mark("BtnWelfare", show);
    }

    public void CheckShop(bool show)
    {
        Mark("BtnShop", show);
    }

    public void CreateRewatdItem(GuajiRewardData reward)
    {
        // Each call adds one instance of the bag item prefab under the grid and fills it from the
        // reward, so items accumulate across calls.
        new UIBagItem(GameObjectUtil.AddChild(rewards.gameObject, AssetMgr.LoadUIPrefab("UI_Bag/PART_Item"))).UpdateItem(reward);
        ChangeReward();
    }

    public void ChangeReward()
    {
        // repositionNow asks the NGUI grid to lay out its children again on its next update rather
        // than at once.
        rewards.repositionNow = true;
    }
}
