/*
 * Shared enumerations for the client. They cover command codes for shop, mail, goods, tasks,
 * welfare, world boss, country and other features, small selectors for UI tabs, panels and
 * settings, battle, monster and position types, and the EResultCode table of result numbers. No
 * type here holds state or logic. Every member's number is either set explicitly or is one more
 * than the member before it. Inserting or reordering members that have no explicit number
 * therefore shifts the numbers of all members after them.
 */
using UnityEngine;

/// <summary>
/// Members are implicit, so Man is 0 and Woman is 1. Gender below puts UNKNOW at 0 and MALE at 1,
/// so a numeric cast of ESex.Woman to Gender gives MALE.
/// </summary>
public enum ESex
{
	Man,
	Woman,
}
/// <summary>
/// Codes run 1 to 4 with nothing at or above 10001.
/// </summary>
public enum EShopCmd
{

    OPEN_TREASURE = 1,

    BUG_ITEM= 2,

    GET_SHOP_INFO = 3,

    REFRESH_SHOP = 4,

}
/// <summary>
/// All is 0, so an unset field of this type reads as All.
/// </summary>
public enum EUIGoodsType
{
	All,
    Food,
    Crystal,
}
/// <summary>
/// Request codes 1 to 4 and the two values at 10001 and 10002 sit in separate ranges, so a new
/// request can take 5 upward without reaching the upper block.
/// </summary>
public enum EmailCmd
{
    /// <summary>
    /// 请求查看邮件
    /// </summary>
    EMAIL_READ = 1,
    /// <summary>
    /// 邮件内领取附件
    /// </summary>
    EMAIL_GET_ITEM = 2,
    /// <summary>
    /// 删除邮件
    /// </summary>
    EMAIL_DELETE = 3,

    /// <summary>
    /// 获取玩家邮件列表
    /// </summary>
    GET_EMAIL_LIST = 4,

    /// <summary>
    /// 新邮件推送
    /// </summary>
    PUSH_ADD_EMAIL = 10001,

    /// <summary>
    /// 删除邮件推送
    /// </summary>
    PUSH_REMOVE_EMAIL = 10002,

}
/// <summary>
/// Codes run 1 to 4 without gaps, with no block at or above 10001.
/// </summary>
public enum FirstTopupCmd
{
    /// <summary>
    /// 获取活动信息
    /// </summary>
    GET_ACTIIVITY_INFO = 1,
    /// <summary>
    /// 购买礼包
    /// </summary>
    Get_Gift = 2,
    /// <summary>
    /// 获取首充奖励状态
    /// </summary>
    FIRST_CHARGE_STATUS = 3,
    /// <summary>
    /// 获取首充奖励
    /// </summary>
    GET_FIRST_CHARGE_REWARD = 4,
}
/// <summary>
/// Cave is 0, so an unset field reads as Cave.
/// </summary>
public enum FlagType
{
    Cave,
    MonsterTask
}
/// <summary>
/// UNKNOW is pinned at 0, so the default value of a Gender field is UNKNOW.
/// </summary>
public enum Gender{
    UNKNOW=0,
    MALE=1,
    FEMALE=2,
}
/// <summary>
/// Request values skip 2, 3 and 7. Every member has an explicit number, so a new member written
/// without one would get the previous member's value plus one.
/// </summary>
public enum GoodsCmd{
    /// <summary>
    /// 物品列表
    /// </summary>
    GET_GOOD_LSIT = 1,
    /// <summary>
    /// 使用道具
    /// </summary>
    USE_GOOD=4,
    /// <summary>
    /// 物品出售
    /// </summary>
    SELL_GOOD= 5,
    /// <summary>
    /// 物品合成
    /// </summary>
    COMPOUND_GOOD= 6,
    /// <summary>
    /// 购买卡牌包裹
    /// </summary>
    BUY_PACKAGE = 8,
    /// <summary>
    /// 合成水晶
    /// </summary>
    COMPOUND_CRYSTAL = 9,


    /// <summary>
    /// PUSH推送：物品添加
    /// </summary>
    ADD_GOOD=10001,
    /// <summary>
    /// PUSH推送：物品删除
    /// </summary>
    DELETE_GOOD=10002,
    /// <summary>
    /// PUSH推送：物品数量变化
    /// </summary>
    CHANGE_NUM=10003,
}
/// <summary>
/// NotInitiative is 0, the value a new field of this type starts with.
/// </summary>
public enum GuideTrigger
{
    NotInitiative,
    Initiative
}
/// <summary>
/// Requests 1 to 4 and the single value at 10001 are kept apart by range.
/// </summary>
public enum HireCorpsCmd
{
    /// <summary>
    /// 征召信息
    /// </summary>
	GET_MERCENARY_INFO = 1,
    /// <summary>
    /// 征召完成领取
    /// </summary>
	GET_MERCENARY_REWARD = 2,
    /// <summary>
    /// 战斗/扫荡
    /// </summary>
	BATTLE_MERCENARY = 3,
    /// <summary>
    /// 自动续签
    /// </summary>
	AUTO_CONTINUATION = 4,
    /// <summary>
    /// 推送征召结束
    /// </summary>
	PUSH_MERCENARY_REWARD = 10001,
}
/// <summary>
/// Only Bag is numbered, and the rest count up by one from it: Food is 2 and UI_Main_HireCorpsBtn
/// is 21. No member has 0. Inserting a member in the middle renumbers every member after it.
/// </summary>
public enum ModuleType
{
    Bag = 1,
    Food,
    Shop,
    Chest,
    Topup,
    Rank,
    Dekaron,
    Task_Daily,
    Task_Normal,
    World_Boss,
    Card,
    Card_Feed,
    Card_Equip,
    Card_Skill,
    Task_Monster,
    Welfare,
    Role,
    Crystal,
    Bag_Crystal,
    UI_Main_GuildBtn,
    UI_Main_HireCorpsBtn,
}
/// <summary>
/// Numbers 1 to 6 follow the same order as Gold_Refresh through VIPExp_Refresh in EMessage, which
/// also run 1 to 6. TeamExp sits at 4, opposite Exp_Refresh.
/// </summary>
public enum MoneyType
{
    Gold = 1,
    Diamonds = 2,
    Honor = 3,
    TeamExp = 4,
    Popularity = 5,
    VIPExp = 6,
}
/// <summary>
/// Two request codes, 1 and 2, and one value at 10001.
/// </summary>
public enum MonsterTaskBattleCmd{
    //请求战斗
	REQUEST_BATTLE=1,
    //开始挑战
    START_ATTACK=2,
    //推送初始化战斗
    PUSH_INIT_BATTLE=10001,
}
/// <summary>
/// None is -1 rather than 0. A fresh field of this type therefore starts as Hook, not None.
/// </summary>
public enum MonsterType
{
    None = -1,
    Hook = 0,
    Mission = 1,
    MissionBoss = 2,
    WorldBoss = 3,
}
/// <summary>
/// Intranet is 0 and therefore the default value.
/// </summary>
public enum NetAddressType
{
    Intranet = 0,
    iOS_internet = 1,
    Android_internet = 2,
    Taptap = 3,
}
/// <summary>
/// Open is 0, so an unset field reads as Open.
/// </summary>
public enum OpenFlag
{
    Open = 0,
    Low_Level = 1,
    Low_Popularity = 2,
}

/// <summary>
/// These numbers match SiteType below, where Topup is 1 and Activity is 2.
/// </summary>
public enum OrderType
{
    Recharge = 1,
    Activity = 2,

}
/// <summary>
/// Close is 0, so the default reads as Close.
/// </summary>
public enum OpenType
{
    Close = 0,
    Open = 1,
    World = 2,
}
public enum PosType
{
    Hook = 0,
    MainCity = 1,
    Hotel = 2,
    Workshop = 3,
    Dojo = 4,
    Warehouse = 5,

    Task_Many = 10,  //9列的位置从10开始算，到18结束。
    Task_Boss,
    Task_Find,
    WorldBoss_MyPoint,
    WorldBoss_BossPoint,
    PKAttackPoint,

    /// <summary>
    /// CountryAttck is 20. The defence span runs from 21 to 40 inclusive, which is 20 values, yet
    /// only its two ends carry names.
    /// </summary>
    CountryAttck = 20,//国战的站立位置
    CountryDefenseFirst = 21,
    CountryDefenseLast = 40,

}
/// <summary>
/// Each value is a distinct power of two, so sides can be combined with bitwise or. For example,
/// Top | Left is 5. There is no Flags attribute, so ToString on 5 prints "5" rather than member
/// names.
/// </summary>
public enum PositionType
{
    Top = 1,
    Bottom = 2,
    Left = 4,
    Right = 8
}
public enum PrincipalityCmd
{
    //进入背景
    ENTER_COUNTRY = 1,
    //  获取国家信息
    GET_COUNTRY_INFO = 2,
    //查看大地图
    ENTER_BIG_MAP =3,
    //退出国家
    EXIT_COUNTRY = 4,

    //创建新的城市
    CREATE_CITY = 5,
    //获取城市信息
    GET_CITY_INFO = 6,
    //召集新的军队攻打
    CALL_ATK_CITY = 7,
    //驻军城市
    GARRISON_CITY = 8,
    //撤退城市
    WITHDRAW_CITY = 9,
    //离开大地图
    LEAVE_BIG_MAP =10,

    //领取驻军奖励
    GET_GARRISON_REWARD = 11,

    //响应国家征召
    ASSISTS = 12,
    //撤销国家征召
    DISBAND =13,
    //建设城市
    BUILD_CITY = 14,
    //拖拽大地图
    DRAG_MAP= 15,

    //获取排行榜成绩
    PLAY_RANKS = 17,
    //客户端检查中
    CHECK_RANKS =18,
    /// <summary>
    /// PLAY_CITY is 19, and 16 has no member in this enum.
    /// </summary>
    PLAY_CITY = 19,

    //推送城市状态改变
    PUSH_CITY_CHANGE = 10001,
    /// <summary>
    /// The three values from 10001 to 10003 form one contiguous block above the request codes.
    /// </summary>
    PUSH_PLAY_RANKS = 10002,
    //通知创建销毁城市的过程......
    CREATE_DESTROY_CITY = 10003,
}
/// <summary>
/// Values start at 1, so the default value 0 matches no member.
/// </summary>
public enum RestrictionType
{
    CantMove = 1,//冲锋
    CantAttack = 2,//普通技能
    CantSkill = 3,//连击技能
    CantEva = 4,//闪避
}
/// <summary>
/// Use is 0, so an unset field reads as Use.
/// </summary>
public enum SendType
{
    Use = 0,
    Sell = 1,
}
/// <summary>
/// Tabs are numbered from 0 in declaration order. EUIShopType below starts its first member at 1
/// instead.
/// </summary>
public enum ShopGroupTap
{
    shop = 0,
    box = 1,
    topup = 2,
}
/// <summary>
/// Gold shares 1 with MoneyType.Gold. EXP is 2, the number MoneyType gives to Diamonds.
/// </summary>
public enum SourceNumType
{
    Gold = 1,
    EXP = 2,
}
/// <summary>
/// Enemy is 0, so an unset target reads as Enemy.
/// </summary>
public enum TargetType
{
    Enemy = 0,
    Self = 1,
}
public enum TaskCmd{
    //每日任务列表
    GET_TASK_LIST=1,
    //每日任务提交并领取
    GET_TASK_REWARD=2,
    GET_MONSTER_TASK=3,
    GET_CAVE_TASK_LIST = 4,
    GET_MONSTER_TASK_REWARD=5,

    //任务完成推送
    PUSH_TASK_FINISH=10001,
    //有新任务
    PUSH_TASK_VALUE=10002,
    /// <summary>
    /// The five values from 10001 to 10005 run without gaps.
    /// </summary>
    PUSH_MONSTER_TASK_RESULT=10003,
    PUSH_CAVE_TASK_RESULT=10004,
    PUSH_ADD_MONSTER_TASK = 10005,
}
public enum TaskGroupTap
{
    daily = 0,
    common = 1,
}
/// <summary>
/// NextStep is 0, so an unset trigger reads as NextStep.
/// </summary>
public enum TriggerType
{
    /// <summary>
    /// 指引下一条
    /// </summary>
    NextStep = 0,
    /// <summary>
    /// 人气达到多少
    /// </summary>
    Popularity = 1,
    /// <summary>
    /// 建筑达到多少级
    /// </summary>
    BuildingLv = 2,
    /// <summary>
    /// 完成多少任务
    /// </summary>
    FinishedTask = 3,
    /// <summary>
    /// 接取任务
    /// </summary>
    TakeTask = 4,
    /// <summary>
    /// 首次
    /// </summary>
    FirstTime = 5
}
public enum UIAccountCreatePanelType
{
    CreateAccount = 0,
    Bind = 1,
}
/// <summary>
/// Request codes skip 2, 3 and 6. The three members from 10001 up sit apart from them.
/// </summary>
public enum UICardCmd
{
    GET_CARD = 1,
    UPGRADE_CARD = 4,
    CARD_TRANSFER = 5,
    CARD_CONTRACT = 7,
    BUY_ROLE_PACKAGE = 8,
    CULTIVATE_CARD = 9,
    IMMEDIATE_RESURRECTION = 10,
    ON_EQUIP = 11,
    DECOMPOSE_CARD = 12,
    UP_CRYSTAL = 13,
    DOWN_CRYSTAL = 14,
    CHANGE_NAME = 15,
    DELETE_SKILL = 16,
    UPGRADE_EQUIP_START = 17,
    CARD_FUSE = 18,
    SYN_CARDINFO = 10001,
    ADD_CARD = 10002,
    DELETE_CARD = 10003,
}
/// <summary>
/// Declaration order does not follow the numbers. Upgrade is 0 and Data is 1, so an unset field
/// reads as Upgrade even though Data is listed first.
/// </summary>
public enum UICardMessageTap
{
    Data = 1,
    Upgrade = 0,
    Equip = 2,
    Skill = 3,
    Crystal = 4,
}
public enum UICardTapRule
{
    All = 0,
    Role = 1,
    Monster = 2,
}
/// <summary>
/// Month is 1 and Super is 2, so the default 0 has no name.
/// </summary>
public enum UICardType
{
    Month = 1,
    Super = 2,
}
public enum UIChangeNameType
{
    Player = 0,
    Card = 1,
}
public enum UIChannelType
{
    /// <summary>
    /// 世界频道
    /// </summary>
    World = 0,
    /// <summary>
    /// 国家频道
    /// </summary>
    Country = 1
}
public enum UIChatCmd
{
    /// <summary>
    /// 发言
    /// </summary>
    Chat = 1,

    /// <summary>
    /// 得到聊天列表
    /// </summary>
    GET_CHAT_LIST = 2,
}
public enum UICountryBattleCmd
{
    /// <summary>
    /// 查询战斗
    /// </summary>
    BATTLE = 1,
    /// <summary>
    /// 请求战斗
    /// </summary>
    TO_BATTLE = 2,
    /// <summary>
    /// 推送战斗
    /// </summary>
    PUSH_BATTLE = 10001,
    /// <summary>
    /// 推送战斗结果
    /// </summary>
    PUSH_BATTLE_RESULT = 10002,
    /// <summary>
    /// 主动推送战斗
    /// </summary>
    PUSH_INIT_BATTLE = 10003,
}
public enum UIMainCityCmd{
    /// <summary>
	/// 建筑升级
    /// </summary>
    UPGRADE=1,
    /// <summary>
    /// 切换城市地图
    /// </summary>
    SWITCH_CITY_MAP = 2,
    /// <summary>
    /// 建筑立即完成升级
    /// </summary>
    UPGRADE_NOW = 3,
    /// <summary>
    /// 请求建筑信息
    /// </summary>
    GET_BUILDING_INFO = 4,
    /// <summary>
    /// 购买地图
    /// </summary>
    BUY_CITY_MAP = 5,
    /// <summary>
    /// 回城信息
    /// </summary>
    GET_MAP_INFO = 6,
    BACK_TO_MAIN_CITY = 7,
	/// <summary>
	/// 领取事件奖励
	/// </summary>
	GET_EVENT_REWARD = 8,

    PUSH_UPGRADE_FINISH = 10001,
    PUSH_OFFLINE_REWARD = 10002,
}
/// <summary>
/// Close has no explicit value and follows Open, so it is 1.
/// </summary>
public enum UISettingSwitchType
{
    Open = 0,
    Close,
}
public enum UISettingType
{
    user,
    system,
}
/// <summary>
/// Values run 0 to 8 without gaps, with Online as the default.
/// </summary>
public enum UIWelfareType
{
    Online = 0,
    Sign = 1,
    BuyCard = 2,
    Tapup = 3,
    Cost = 4,
    Seven = 5,
    Active1 = 6,
    Active2 = 7,
    Exchange=8,
}
/// <summary>
/// Listed from High to Low, but the numbering gives higher quality the larger number. Low is 0 and
/// therefore the default.
/// </summary>
public enum WaterQuality
{
    High = 2,
    Medium = 1,
    Low = 0,
}
public enum WelfareCmd
{
    GET_ONLINE_REWARD = 1,        //1.0任务，领取任务奖励（3001）
    GET_ONLINE_INFO = 2,        //2适用于1.0
    GET_SIGN = 3,    //3.0任务，领取每日奖励（3001），第一次领取时送的月卡
    GET_TOP_UP_INFO = 4,    //4.0任务，通用
    GET_CUMULATIVE_REWARD = 5,    //5.0任务,领取累计充值奖励
    GET_NOVICE_REWARD = 6,        //6.领取新服福利奖励
    GET_NOVICE_INFO = 7,      //7适用于6,  获取七日活动相关信息
    GET_CARD_INFO = 8,     //8.卡牌周月通用，进入界面拉取信息
    GET_CARD_REWARD = 9,   //9卡牌周月通用，领取奖励

    GET_FESTIVAL_ONE_INFO = 10,//进入开服七天工夫刷新
    GET_FESTIVAL_TWO_INFO = 11,//进入开服七天装备刷新

    ALL_ACTIVITY_STATE = 12,//获得活动的开启状态

    EXCHANGE_FESTIVAL_ONE_REWARD = 13,//兑换开服七天工夫
    BUY_FESTIVAL_TWO_GIFT = 14,//兑换开服七天装备

    GET_SIGN_INFO = 15,//获得连续登陆的信息
    BUQIAN = 16,//补签任务
    GET_TOTAL_QIANDAO_REWARD = 17,//领取总签到奖励
    GETREDEEMCODEREWARD = 18,//兑换码


    /*---PUSH---*/
    PUSH_ACTIVITY_END = 10001,    //16.0推送任务，活动结束
}
/// <summary>
/// Only 3 and 4 are defined, so 1 and 2 have no member here.
/// </summary>
public enum WorkShopCmd{
    //来自豪宅的采集 消耗的铜币
    GET_GOLD=3,
    GET_WORKSHOP_INFO=4,
}
public enum WorldBossCmd{
    GET_DAMAGE_RANK = 1,
    GET_BOSS_INFO= 2,
    REQUEST_BATTLE=3,
    TO_BATTLE = 4,
    CLEAR_CD = 5,
    REQUEST_BOSS_HP = 6,

    /// <summary>
    /// The upper block begins at 10002. No member has 10001 in this enum.
    /// </summary>
    PUSH_BOSS_CLOSE = 10002,
    PUSH_BOSS_CALLED = 10003,
    PUSH_BATTLE_END_BOSS = 10004,
    PUSH_INIT_BATTLE = 10005,
    PUSH_BATTLE = 10006,
}

namespace RankNetVo
{
    /// <summary>
    /// Fight is 1, so the default 0 has no name.
    /// </summary>
    public enum ERankType
    {
        Fight = 1,
        Popularity = 2,
        Plunder = 3,
    }
}
namespace UIShopNetVo
{
    /// <summary>
    /// Item starts at 1, while ShopGroupTap starts its tabs at 0.
    /// </summary>
    public enum EUIShopType
    {
        Item = 1,
        Box = 2,
        Rechage = 3,
    }
}
namespace battle
{
    /// <summary>
    /// Requests 1 to 3 and upper values 10001, 10002 and 10004. 10003 has no member here.
    /// </summary>
    public enum BattleCmd
    {
        //杀死怪物
        KILL_MONSTER = 1,
        //英雄战斗
        BATTLE_CARD = 2,
        //卡牌死亡
        CARD_DEAD = 3,

        //刷新怪物
        BRUSH_MONSTER = 10001,
        //推送英雄复活
        PUSH_CARD_RESURRECTION = 10002,
        //推送下一个休息卡牌
        PUSH_NEXT_REST_CARD = 10004,
    }
    /// <summary>
    /// All members are implicit and run from None at 0 to Dead at 10. Inserting a state shifts
    /// every later number, including any stored or compared as an int.
    /// </summary>
    public enum BattleState
    {
        None,
        BackHome,
        CaveTaskMoving,
        MovingToTarget,
        MovingToMonsterPoint,
        Fighting,
        TaskFight,
        TaskFinished,
        Patrol,
        Waiting,
        Dead,
    }
}
/// <summary>
/// None is 0, so an unset login type reads as None.
/// </summary>
public enum LoginType
{
    None = 0,//没登陆
    Visitor = 1,
    Facebook = 2,
    Accounts = 3,
}
/// <summary>
/// Weight is 0 and therefore the default.
/// </summary>
public enum EProbabilityType
{
    Weight,
    Probability
}
public enum SiteType
{
    Topup = 1,
    Activity = 2,
}
/// <summary>
/// success is 0, and the error codes are grouped into numeric blocks, such as 111 to 121 and 211 to
/// 215. Declaration order does not follow the numbers. For example, the 541 to 562 goods block
/// comes after the 600s card block. This does not matter, because each value is explicit.
/// </summary>
public enum EResultCode
{
    success = 0,
    error_card_id = 2,
    error_item_not_enough = 3,
    error_gold_not_enough = 4,
    error_goods_not_exist = 5,
    error_config_database = 6,
    error_player_not_find = 7,
    error_player_is_yourself = 8,
    error_dimand_not_enough = 9,
    error_player_lv_not_enough = 10,
    error_player_vip_not_enough = 11,
    error_player_chonglian_failure = 12,
    error_serverdata_error = 13,
    error_order_id = 14,
    error_charge_failure = 15,
    error_charge_timeout = 16,

    /// <summary>
    /// Login and account codes occupy 111 to 121, and name and player codes occupy 211 to 215.
    /// </summary>
    error_login_timeout = 111,
    error_password_mismatch = 112,
    error_database = 113,
    error_invalid_username_or_password = 114,
    error_forbidden_account = 115,
    error_account_has_binded = 116,
    error_account_name_exsit = 117,
    error_account_has_been_bound = 118,
    error_invalid_question_or_answer = 119,
    error_invalid_password = 120,
    error_icon_cardid = 121,
    error_name_invalid = 211,
    error_name_conflict = 212,
    error_max_players = 213,
    error_addpower_cd = 214,
    error_max_addpower_num = 215,

    error_not_item = 642,
    error_card_cant_get_exp = 644,

    error_advance_card_id = 651,
    error_card_cant_advance = 652,
    error_card_lv = 653,
    card_advance_max = 654,
    error_transfer_id = 655,
    error_card_max_star = 662,
    error_skill_max_level = 663,
    error_skill_point_not_enough = 664,
    error_skill_up_data = 665,
    error_skill_upgradeType = 666,
    error_skill_type = 667,
    error_skill_advance_target = 668,
    error_skill_advance_type = 669,
    error_card_not_fragment = 670,
    error_data_id = 671,
    error_not_match_condition = 672,
    error_meet_not_enough = 673,
    error_card_target = 673,
    error_skill_not_open = 674,
    error_has_same_card=675,
    error_cannot_buy_skillPoint =676,
    error_skill_num_is_max = 677,

    error_goods_can_not_use = 541,
    error_goods_can_not_sell = 545,
    error_goods_id = 561,
    error_goods_can_not_compound = 562,

    error_level_is_max = 501,
    error_honor_is_not_enough = 502,
    error_is_upgrading = 503,
    error_not_num = 504,
    error_level_is_too_samll = 505,
    error_not_in_upgrading = 506,
    error_not_had_map = 507,
    error_cannot_switch = 508,
    error_map_id = 509,

    error_card_type = 601,
    error_card_not_dead = 602,

    error_card_equip_not_on = 701,
    error_card_equip_isnot = 702,
    error_card_equip_has_on = 703,
    error_equip_position = 704,
    error_card_slot_has_equip = 705,

    error_email_is_not_exist = 801,
    error_email_is_read = 802,
    error_email_is_getItem = 803,
    error_email_item_not_get = 804,
    error_monster_id = 901,
    error_battle_card_num = 902,
    error_card_is_reviving = 903,
    error_card_is_task = 904,
    error_not_monster = 905,
    error_time_is_not = 907,
    error_not_gold = 1101,

    error_not_exp = 1201,
    error_player_not_online = 1401,

    error_task_taskid = 1601,
    error_task_status = 1602,
    error_task_time_end = 1603,
    error_task_card_in_battle = 1604,
    error_task_gold_not_enogh = 1605,
    error_task_onbattle_num = 1606,

    error_battle_boss_cd = 1607,
    error_boss_has_leave = 1608,
    error_has_same_battle = 1609,

    error_not_scenc = 11,

    error_frist_charge_status = 1701,


    error_not_find_batter = 1801,
    error_not_battlecd = 1802,
    error_cannot_attack = 1803,
    error_cannot_useskill = 1804,

    error_not_arrivals = 1901,


    error_honor_not_enough = 2001,
    error_has_no_target = 2002,
    error_is_not_enemy = 2003,

    /// <summary>
    /// Welfare-related codes run from 2201 to 2213, the highest value in this enum.
    /// </summary>
    error_online_times = 2201,
    error_is_signed = 2202,
    error_cannot_buqian = 2203,
    error_is_got_online = 2204,
    error_monthcard_already_get = 2205,
    error_not_buy_month_card = 2206,

    error_sign_num_not_enough = 2207,
    error_got_novice_reward = 2208,
    error_is_got_reward = 2209,
    error_recharge_not_enough = 2210,
    error_activity_not_open = 2211,
    error_consume_not_enough = 2212,

    error_is_bought = 2213,
}
