/*
 * Handles the role module's server messages, picked by command number. ENTER_MAIN_SCENE stores the
 * player in PlayerData and calls GameInitRequest.Reception, but a failure code only shows its tip.
 * ROLE_PARAM_CHANGE copies each JSON key onto the PlayerVo field of exactly that name by
 * reflection and skips keys with no such field, so it needs ENTER_MAIN_SCENE's player first.
 */
using System.Reflection;
using LitJson;

/// <summary>
/// The role module: the player at the start, and ROLE_PARAM_CHANGE pushes whose fields replace
/// the player's fields of the same names.
/// </summary>
public class UIRoleReception : NetBaseReception<UIRoleReception>, INetReception
{
    public void ProcessNetMessage(int mCmd, string json, string clientJson)
    {
        switch ((ERoleCmd)mCmd)
        {
            case ERoleCmd.ENTER_MAIN_SCENE:
                UIRoleNetVo.EnterMainSceneSVo vo = Util.ToObject<UIRoleNetVo.EnterMainSceneSVo>(json);
                if (vo.result != ResultCode.ResultCode_SUCC)
                {
                    NetResultCode.TipResult(vo.result);
                    return;
                }
                PlayerData.playerVo = vo.player;
                GameInitRequest.Reception();
                break;
            case ERoleCmd.ROLE_PARAM_CHANGE:
                int level = PlayerData.playerVo.level;
                JsonData change = JsonMapper.ToObject(json);
                foreach (string key in change.Keys)
                {
                    FieldInfo field = typeof(PlayerVo).GetField(key);
                    if (field != null)
                    {
                        field.SetValue(PlayerData.playerVo, System.Convert.ChangeType(change[key].ToString(), field.FieldType));
                    }
                }
                // Only a level that differs from the one read before the loop posts the refresh:
                // {"level":12} over level 11 posts it, over level 12 does not.
                if (PlayerData.playerVo.level != level)
                {
                    MessageCenter.PostMessage(EMessage.Locke_Level_Refresh);
                }
                break;
        }
    }
}
