using UnityEngine;

/// <summary>
/// UI交互常用基本消息
/// </summary>
public enum EMessage
{
    /// <summary>
    /// None is 0, the value of any EMessage that was never assigned. Members up to
    /// CardFuce_Select_Card carry explicit numbers 1 to 75. From EMail_Add_Mail on, the compiler
    /// numbers members in declaration order: EMail_Add_Mail is 76, EMail_Refresh_List is 77 and
    /// EMail_Read_Success is 78. Inserting, removing or moving a member in that later part
    /// renumbers every member below it, so add new messages at the end. This matters if a message
    /// is ever kept as an int, for example in a Unity-serialized field or in data keyed by the
    /// number. No two members share a number, so each one can have its own switch case. Some
    /// summaries repeat the same text: two say 战斗结束 and two say 发送编队信息. Tell those members apart by
    /// name.
    /// </summary>
    None = 0,

    /// <summary>
    /// 金币刷新
    /// </summary>
    Gold_Refresh = 1,

    /// <summary>
    /// 钻石刷新
    /// </summary>
    Diamonds_Refresh = 2,

    /// <summary>
    /// 荣誉刷新
    /// </summary>
    Honor_Refresh = 3,

    /// <summary>
    /// 经验刷新
    /// </summary>
    Exp_Refresh = 4,

    /// <summary>
    /// 人气刷新
    /// </summary>
    Popularity_Refresh = 5,

    /// <summary>
    /// VIP经验刷新
    /// </summary>
    VIPExp_Refresh = 6,

    /// <summary>
    /// 等级刷新
    /// </summary>
    Level_Refresh = 7,

    /// <summary>
    /// VIP等级刷新
    /// </summary>
    VIPLevel_Refresh = 8,

    /// <summary>
    /// 网络连接关闭
    /// </summary>
    Game_Connect_Update = 9,

    /// <summary>
    /// 加载热更完成
    /// </summary>
    Update_Log_Finish = 10,

    /// <summary>
    /// 设置服务器名称
    /// </summary>
    Login_Set_Server_Name = 11,

    /// <summary>
    /// 关闭服务器列表
    /// </summary>
    Login_Close_Server_List = 12,

    /// <summary>
    /// 登录账户成功
    /// </summary>
    Login_Account_Success = 13,

    /// <summary>
    /// 发送获取账户密保
    /// </summary>
    Send_Verification_Code = 14,

    /// <summary>
    /// 绑定密保成功
    /// </summary>
    Bind_Mibao_Success = 15,

    /// <summary>
    /// 进度条设置
    /// </summary>
    Loading_Set_Value = 16,

    /// <summary>
    /// 地图加载
    /// </summary>
    Loading_Map_Set_Value = 17,

    /// <summary>
    /// 战斗回到主城
    /// </summary>
    Battle_Back_Main_City = 18,

    /// <summary>
    /// 回家
    /// </summary>
    Back_Main_City = 19,

    /// <summary>
    /// 离开主城
    /// </summary>
    Leave_Main_City = 20,

    /// <summary>
    /// 返回民居
    /// </summary>
    Back_My_City = 21,

    /// <summary>
    /// 离开民居
    /// </summary>
    Leave_My_City = 22,

    /// <summary>
    /// UICamera事件派单
    /// </summary>
    UICamera_Click = 23,

    /// <summary>
    /// 回主城地图改变
    /// </summary>
    Map_Change = 24,

    /// <summary>
    /// 建筑等级改变
    /// </summary>
    BuidingData_Set = 25,

    /// <summary>
    /// 地图等级改变
    /// </summary>
    MapData_Set = 26,

    /// <summary>
    /// 主角被点击
    /// </summary>
    MainCity_OnActorClick = 27,

    /// <summary>
    /// 主城事件领取
    /// </summary>
    MainCity_OnGetEventReward = 28,

    /// <summary>
    /// 主城体被选中
    /// </summary>
    MainCity_OnActorSelect = 29,

    /// <summary>
    /// 城内地图被点击
    /// </summary>
    City_OnSceneClick = 30,

    /// <summary>
    /// 开启的购买头像框隐藏
    /// </summary>
    Hide_BuyGif_Icon = 31,

    /// <summary>
    /// 得到独立活动活动
    /// </summary>
    Get_DisActRam_Data = 32,

    /// <summary>
    /// 更改月卡显示状态
    /// </summary>
    Change_FirstTopup = 33,

    /// <summary>
    /// 显示月卡
    /// </summary>
    ShowCard_FirstTopup = 34,

    /// <summary>
    /// 购买免费次数改变
    /// </summary>
    Shop_Free_Time_Change = 35,

    /// <summary>
    /// 刷新 刷新购买次数
    /// </summary>
    Refresh_Shop_Tap = 36,

    /// <summary>
    /// 购买刷新显示成功
    /// </summary>
    Buy_Refresh_Shop = 37,

    /// <summary>
    /// 苹果初始化充值
    /// </summary>
    Apple_Init_SDK = 38,

    /// <summary>
    /// 苹果登陆
    /// </summary>
    Apple_Login = 39,

    /// <summary>
    /// 苹果登陆因为结算
    /// </summary>
    Apple_Login_In_Result = 40,

    /// <summary>
    /// 苹果登陆成功
    /// </summary>
    Apple_Login_Success = 41,

    /// <summary>
    /// 充值苹果商品
    /// </summary>
    Apple_Pay = 42,

    /// <summary>
    /// 苹果充值结果
    /// </summary>
    Apple_Pay_Result = 43,

    /// <summary>
    /// 打开窗口
    /// </summary>
    Open_View = 44,

    /// <summary>
    /// 隐藏窗口
    /// </summary>
    Hide_View = 45,

    /// <summary>
    /// 销毁窗口
    /// </summary>
    Destroy_View = 46,

    /// <summary>
    /// 背包道具使用成功
    /// </summary>
    Bag_Item_Use_Success = 47,

    /// <summary>
    /// 背包道具出售成功
    /// </summary>
    Bag_Item_Sell_Success = 48,

    /// <summary>
    /// 背包道具刷新
    /// </summary>
    Bag_List_Refresh = 49,

    /// <summary>
    /// 背包道具数量刷新
    /// </summary>
    Bag_Count_Refresh = 50,

    /// <summary>
    /// 背包道具获得成功
    /// </summary>
    Bag_Get_Succes = 51,

    /// <summary>
    /// 设置头像改变
    /// </summary>
    Setting_ChangeIcon = 52,

    /// <summary>
    /// 设置名称改变
    /// </summary>
    Setting_ChangeName = 53,

    /// <summary>
    /// 语言切换
    /// </summary>
    Language_OnChange = 54,

    /// <summary>
    /// 账户绑定成功
    /// </summary>
    PlayVo_OnBindID = 55,

    /// <summary>
    /// 玩家修改了账户的设置
    /// </summary>
    Setting_AccountQuestion = 56,

    /// <summary>
    /// 玩家等级改变
    /// </summary>
    Player_Level_Change = 57,

    /// <summary>
    /// 玩家国籍改变
    /// </summary>
    Player_CountryId_Change = 58,

    /// <summary>
    /// 玩家所在城市改变
    /// </summary>
    Player_CityIndex_Change = 59,

    /// <summary>
    /// 玩家驻守城池改变
    /// </summary>
    Player_DeFenCity_Change = 60,

    /// <summary>
    /// 卡片列表刷新
    /// </summary>
    Card_List_Refresh = 61,

    /// <summary>
    /// 上阵卡牌改变
    /// </summary>
    Card_Change = 62,

    /// <summary>
    /// 卡片列表界面返回主界面
    /// </summary>
    Card_BackHome = 63,

    /// <summary>
    /// 卡牌界面当前卡牌改变
    /// </summary>
    Card_Cultivate = 64,

    /// <summary>
    /// 卡牌升级
    /// </summary>
    Card_LevelUp_Temp = 65,

    /// <summary>
    /// 卡牌升级所需
    /// </summary>
    Card_LevelUp_Need = 66,

    /// <summary>
    /// 卡牌选择
    /// </summary>
    Card_Item_OnClick = 67,

    /// <summary>
    /// 卡牌选择选中
    /// </summary>
    Card_Item_OnSelect = 68,

    /// <summary>
    /// 转生成功
    /// </summary>
    Card_Transfer_Success = 69,

    /// <summary>
    /// 休息
    /// </summary>
    Card_Rest = 70,

    /// <summary>
    /// 推送休息结束
    /// </summary>
    Card_Rest_Push = 71,

    /// <summary>
    /// 卸下装备
    /// </summary>
    Card_Equip_Rest = 72,

    /// <summary>
    /// 卡片名称
    /// </summary>
    Card_Name_Change = 73,

    /// <summary>
    /// 合成类型选择
    /// </summary>
    CardFuce_Select_Ttpe = 74,

    /// <summary>
    /// 合成卡牌选择
    /// </summary>
    CardFuce_Select_Card = 75,

    /// <summary>
    /// 添加邮件
    /// </summary>
    EMail_Add_Mail,

    /// <summary>
    /// 刷新邮件列表
    /// </summary>
    EMail_Refresh_List,

    /// <summary>
    /// 读取邮件成功
    /// </summary>
    EMail_Read_Success,

    /// <summary>
    /// 领取邮件成功
    /// </summary>
    EMail_GetItem_Success,

    /// <summary>
    /// 发送编队信息
    /// </summary>
    Protect_SetTeam,
    
    /// <summary>
    /// 发送编队信息
    /// </summary>
    MonstaerTask_SetTeam,

    /// <summary>
    /// 编队检查
    /// </summary>
    BattleTeam_Recheck,

    /// <summary>
    /// 刷新临时编队
    /// </summary>
    TempTeam_Set, 
    
    /// <summary>
    /// 战斗地图HP变化
    /// </summary>
    Battle_Change_Hp,

    /// <summary>
    /// 战斗地图出现人物
    /// </summary>
    Battle_Add_Actor,

    /// <summary>
    /// 战斗地图人物死亡
    /// </summary>
    Battle_Remove_Actor,

    /// <summary>
    /// 战斗地图伤害飘血
    /// </summary>
    Battle_Add_Damage,

    /// <summary>
    /// 战斗结束
    /// </summary>
    Battle_Hide_Actor,

    /// <summary>
    /// 卡牌说话
    /// </summary>
    Battle_Card_Speak,
    /// <summary>
    /// 排行信息刷新
    /// </summary>
    Rank_Data_Update,

    /// <summary>
    /// 任务添加每日
    /// </summary>
    Task_Add_Daily,

	/// <summary>
	/// 刷新场景列表
	/// </summary>
	Task_Refresh,

    /// <summary>
    /// 刷新任务列表
    /// </summary>
    Task_MonsterList_Refresh,

    /// <summary>
    /// 任务已完成
    /// </summary>
    Task_Finsh_Refresh,

    /// <summary>
    /// 刷新单个任务
    /// </summary>
    Task_RefrshItem,

    /// <summary>
    /// 点击领取任务
    /// </summary>
    Task_Monster_OnTake,

    /// <summary>
    /// 战斗结束
    /// </summary>
    Task_FightFinished,

    /// <summary>
    /// 任务开始
    /// </summary>
    Task_OnStart,

    /// <summary>
    /// 背包道具使用
    /// </summary>
    Bag_foodNumChange,

    /// <summary>
    /// 合成水晶
    /// </summary>
    Bag_CompoundFinished,

    /// <summary>
    /// 背包物品点击
    /// </summary>
    Bag_Item_OnClick,

    /// <summary>
    /// 背包物品选择
    /// </summary>
    Bag_Item_OnSelect,

    /// <summary>
    /// 水晶配置选中
    /// </summary>
    Bag_Item_Cfg_OnSelect,

    /// <summary>
    /// 建筑刷新
    /// </summary>
    Building_Refresh,

    /// <summary>
    /// 冷却时间改变
    /// </summary>
    Building_TimeChange,

    /// <summary>
    /// 刷新建筑
    /// </summary>
    Building_Chanege,

    /// <summary>
    /// 卡牌气泡
    /// </summary>
    Building_Tips_Change,

    /// <summary>
    /// 卡牌气泡休息
    /// </summary>
    Building_Rest,
    /// <summary>
    /// 进度改变
    /// </summary>
    Building_Jindu_Change,
    /// <summary>
    /// 可建造状态改变
    /// </summary>
    Building_Can_Show,

    /// <summary>
    /// 隐藏气泡
    /// </summary>
    Building_Hide_Tips,

    /// <summary>
    /// 建筑打造特效
    /// </summary>
    Building_Fx_Dazao,

    /// <summary>
    /// 等级达成刷新
    /// </summary>
    Locke_Level_Refresh,

    /// <summary>
    /// 出现卡牌
    /// </summary>
    CaveMission_CreateCard,

    /// <summary>
    /// 卡死亡
    /// </summary>
    CaveMission_Card_Dead,

    /// <summary>
    /// 怪物死亡
    /// </summary>
    CaveMission_Monster_Dead,

    /// <summary>
    /// 理由墓穴任务结束
    /// </summary>
    CaveMission_Finished,

    /// <summary>
    /// 出现竞技场旗子
    /// </summary>
    CaveMission_CreateFlag,

    /// <summary>
    /// 寻找对手中
    /// </summary>
    PVP_OnMatchPlayer_Start,

    /// <summary>
    /// 找到对手
    /// </summary>
    PVP_OnMatchPlayer_Success,

    /// <summary>
    /// 创建pk对手
    /// </summary>
    CreatePKActor,

    /// <summary>
    /// 战斗PK
    /// </summary>
    PKOnFight,

    /// <summary>
    /// 逻辑刷新
    /// </summary>
    PKLogic_Refresh,

    /// <summary>
    /// 匹配结束
    /// </summary>
    PVP_Match_End,

    /// <summary>
    /// 刷新一次
    /// </summary>
    PvP_Find_Again,

    /// <summary>
    /// 检查商店
    /// </summary>
	InspectShop,

    /// <summary>
    /// 改变商店红点
    /// </summary>
	MainShopMackChange,

    /// <summary>
    /// 刷新宝箱商店红点
    /// </summary>
	BoxShopMarkChange,

    /// <summary>
    /// 检查任务
    /// </summary>
    InspectTask,

    /// <summary>
    /// 值发生改变
    /// </summary>
    DailyTaskMarkChange,

    /// <summary>
    /// 日常奖品发生变化
    /// </summary>
    CommonTaskMarkChange,

    /// <summary>
    /// 日常任务变化
    /// </summary>
    MainDailyTaskChange,

    /// <summary>
    /// 怪物红点
    /// </summary>
    InspectMonsterTask,

    /// <summary>
    /// 怪物任务上线
    /// </summary>
    MainMonsterMarkChange,

    /// <summary>
    /// 检查邮件
    /// </summary>
	InspectMail,

    /// <summary>
    /// 改变邮件的数量
    /// </summary>
	MainMailMarkChange,

    /// <summary>
    /// 新服福利
    /// </summary>
    RedPoint_Welfare,

    /// <summary>
    /// 在线福利
    /// </summary>
    RedPoint_Online, 
    
    /// <summary>
    /// 在线界面界面请求数据后
    /// </summary>
    RedPoint_Online_Check,

    /// <summary>
    /// 每日福利
    /// </summary>
    RedPoint_Sign,

    /// <summary>
    /// 每日福利界面事件
    /// </summary>
    RedPoint_Sign_Check,

    /// <summary>
    /// 卡牌福利
    /// </summary>
    RedPoint_Card,

    /// <summary>
    /// 卡牌活动检查
    /// </summary>
    RedPoint_Card_Check,

    /// <summary>
    /// 累计充值
    /// </summary>
    RedPoint_TotalTopup,

    /// <summary>
    /// 累计充值检查
    /// </summary>
    RedPoint_TotalTopup_Check,

    /// <summary>
    /// 累计消费
    /// </summary>
    RedPoint_TotalCost,

    /// <summary>
    /// 累计消费检查
    /// </summary>
    RedPoint_TotalCost_Check,

    /// <summary>
    /// 开服7天活动
    /// </summary>
    RedPoint_Seven,

    /// <summary>
    /// 开服七天界面事件
    /// </summary>
    RedPoint_Seven_Check,

    /// <summary>
    /// 开服7天活动
    /// </summary>
    RedPoint_One,

    /// <summary>
    /// 开服七天界面事件
    /// </summary>
    RedPoint_One_Check,

    /// <summary>
    /// 是否显示pklogic
    /// </summary>
    Redpoint_Pk_Logic,

    /// <summary>
    /// 检查pk内容
    /// </summary>
    Redpoint_Pk_Logic_Check,

    /// <summary>
    /// 聊天消息
    /// </summary>
    Chat_Add,

    /// <summary>
    /// 打开聊天
    /// </summary>
    Chat_Open,

    /// <summary>
    /// 隐藏聊天
    /// </summary>
    Chat_Hide,

    /// <summary>
    /// 世界BOSS开启
    /// </summary>
    WorldBossOpen,

    /// <summary>
    /// 世界BOSS关闭
    /// </summary>
    WorldBossClose,

    /// <summary>
    /// 世界BOSS血量改变
    /// </summary>
    WorldBossHpChange,

    /// <summary>
    /// 世界BOSS CD时间改变
    /// </summary>
    WorldBossCDTimeChange,

    /// <summary>
    /// 世界BOSS战斗回放
    /// </summary>
    WorldBoss_PlayReport,

    /// <summary>
    /// 击杀怪物
    /// </summary>
    Hook_Kill_Monster,

    /// <summary>
    /// 挂机助力奖励
    /// </summary>
    Create_Guaji_Reward,

    /// <summary>
    /// 领取奖励转入背包
    /// </summary>
    Change_Reward_Position,

    /// <summary>
    /// 领取成功
    /// </summary>
    When_Group_Get,

    /// <summary>
    /// 连续登陆领取成功
    /// </summary>
    Refresh_Online,

    /// <summary>
    /// 领取对应id的物品
    /// </summary>
    Refresh_Online_Item,

    /// <summary>
    /// 签到和补签不通知单个客户端
    /// </summary>
    Refresh_Sign,

    /// <summary>
    /// 领取卡牌周月福利
    /// </summary>
    Refresh_Card,

    /// <summary>
    /// 达成刷新
    /// </summary>
    Refresh_Novice,

    /// <summary>
    /// 累计活动
    /// </summary>
    Refresh_Cumulative,

    /// <summary>
    /// 开服七天
    /// </summary>
    Refresh_Festival_One,/* Api返回五点*/
    /// <summary>
    /// This member has no summary of its own; the block comment on the line above belongs to
    /// Refresh_Festival_One. Its value is one more than Refresh_Festival_One's.
    /// </summary>
    Refresh_Festival_One_Get,//Api返回 个人领取时间

    /// <summary>
    /// 背包返回可以移除
    /// </summary>
    Refresh_Festival_Two,

    /// <summary>
    /// 刷新福利界面
    /// </summary>
    Refresh_Welfare_Panel, 
    
    /// <summary>
    /// 界面刷新通知
    /// </summary>
    Refresh_Popup,

    /// <summary>
    /// 国家UI客户端收到国主返回
    /// </summary>
    Refresh_My_Country,

    /// <summary>
    /// 刷新城市UI
    /// </summary>
    Refresh_My_CityInfo,

    /// <summary>
    /// 创建城市战力飘字效果
    /// </summary>
    Create_City_OnClick,

    /// <summary>
    /// 大地图拖动
    /// </summary>
    Country_OnDragMap,

    /// <summary>
    /// 刷新战斗Item
    /// </summary>
    Refresh_Att_Item,

    /// <summary>
    /// 当前战斗状态
    /// </summary>
    Refresh_My_State,

    /// <summary>
    /// 打开右键菜单
    /// </summary>
    Country_OpenMenu,

    /// <summary>
    /// 大地图拖拽改变
    /// </summary>
    Country_MapOnDrag,

    /// <summary>
    /// 停止大地图拖拽
    /// </summary>
    Country_MapOnDragOver,

    /// <summary>
    /// 国家创建了城市
    /// </summary>
    Country_OnCreateCity,

    /// <summary>
    /// 城市改变
    /// </summary>
    Country_OnCityChange,

    /// <summary>
    /// 城市被进攻之后
    /// </summary>
    Country_OnAttack,

    /// <summary>
    /// 撤军
    /// </summary>
    Country_OnWithDraw,

    /// <summary>
    /// 驻军
    /// </summary>
    Country_OnGarrison,
    /// <summary>
    /// 开始抢夺城市了
    /// </summary>
    Country_OnFight,

    /// <summary>
    /// 国家动迁了
    /// </summary>
    Country_OnDestory,

    /// <summary>
    /// 选择改变
    /// </summary>
    City_Chose_Change,

    /// <summary>
    /// 卡片杀死了一个玩家
    /// </summary>
    Country_CardOnKill,

    /// <summary>
    /// 打开界面创建队伍
    /// </summary>
    Country_OnCreateMyGroup,

    /// <summary>
    /// 击杀玩家
    /// </summary>
    Country_EnemyOnKill,

    /// <summary>
    /// 左侧征召时间改变
    /// </summary>
    Selected_Hire_Time,
    /// <summary>
    /// 新手引导开关
    /// </summary>
    Guide_Switch,
    /// <summary>
    /// 新手引导部分点击
    /// </summary>
    Guide_On_Click,
}
