/// <summary>
/// Values are explicit and not in declaration order. ROLE_PARAM_CHANGE is 10001, in the range that
/// other command enums use for pushes.
/// </summary>
public enum ERoleCmd
{

    /// <summary>
    /// 创建角色
    /// </summary>
    CREATE_PLAYER = 1,
    /// <summary>
    /// 心跳
    /// </summary>
    PING = 2,
    /// <summary>
    /// 进入场景
    /// </summary>
    ENTER_MAIN_SCENE = 3,

    /// <summary>
    /// 断线
    /// </summary>
    NOTIFY_LOGIN_UDLINE = 4,

    /// <summary>
    /// 角色参数改变
    /// </summary>
    ROLE_PARAM_CHANGE = 10001,


    /// <summary>
    /// 改变城内地图
    /// </summary>
    CHANGE_CITY_MAP = 5,

    /// <summary>
    /// 充值
    /// </summary>
    CHONG_LIAN = 6,
    /// <summary>
    /// 充值效验
    /// </summary>
    CHARGE_CHECK = 7,

    /// <summary>
    /// 改名
    /// </summary>
    CHANGE_PLAYER_NAME = 8,
}
