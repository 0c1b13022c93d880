namespace EPNet
{
public enum ENetModule
{
    /// <summary>
	/// 数据服务器通讯
	/// </summary>
	DBSERVER = 999,
    /// <summary>
    /// 登录服务器通讯
    /// </summary>
    LOGINSERVER = 9999,


    /// <summary>
    /// Values are explicit, so reordering members changes nothing. 999 and 9999 lie outside the
    /// 1–25 range used by the game modules.
    /// </summary>
    ACCOUNT = 1,    //账户
	ROLE = 2,		//角色
	GOOD = 3,		//物品
	TASK = 4,		//任务
	PALACE = 5,		//宫殿
	CARD = 6,		//卡牌
	EQUIPMENT = 7,  //装备
	EMAIL = 8, 		//邮件
	BATTLE = 9,		//战斗
	RANK = 10,		//竞技场
	SHOP = 11,		//商店
	HOSTEL = 12,	//豪宅
	WORKSHOP = 13,  //工坊
	ASHRAM = 14,	//道馆
	CHAT = 15,		//聊天
	WORLDBOSS = 16,	//世界BOSS
	ACTIVITY = 17,	//活动
	MONSTERTASKBATTLE = 18,//怪物任务战斗
    CAVEBATTLE = 19,//墓穴
	PVP = 20,
	BUILDING = 21,//建筑
    WELFARE = 22,//福利
    COUNTRY = 23,

    COUNTRYBATTLE=24,//国家战
	MERCENARY=25,//雇佣兵
}
}
