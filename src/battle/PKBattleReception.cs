/*
 * Handles the PvP module's server messages by command. MATCH_PLAYER and TO_REPEAT_MATCH share one
 * path: a failure code shows its tip and posts PVP_Match_End, and so does a success with no
 * opponent. Otherwise the opponent replaces PKBattleDataMgr's matchedData and
 * PVP_OnMatchPlayer_Success is posted. PUSH_ADD_RECORD sets RedPointManager's new-record flag and
 * then asks it to recheck.
 */
namespace battle
{
    /// <summary>
    /// The PvP module: a search's answer holds the opponent, or none when no one was found; a new
    /// fight record lights the log's red point.
    /// </summary>
    public class PKBattleReception : NetBaseReception<PKBattleReception>, INetReception
    {
        public class MatchPlayerSVo : CommonResult
        {
            public PkMatchedData matchedData;
        }

        public void ProcessNetMessage(int mCmd, string json, string clientJson)
        {
            switch ((PkBattleCmd)mCmd)
            {
                case PkBattleCmd.MATCH_PLAYER:
                case PkBattleCmd.TO_REPEAT_MATCH:
                    MatchPlayerSVo vo = Util.ToObject<MatchPlayerSVo>(json);
                    if (vo.result != ResultCode.ResultCode_SUCC)
                    {
                        NetResultCode.TipResult(vo.result);
                        MessageCenter.PostMessage(EMessage.PVP_Match_End);
                        return;
                    }
                    if (vo.matchedData == null)
                    {
                        MessageCenter.PostMessage(EMessage.PVP_Match_End);
                        return;
                    }
                    // Stored before the success message is posted, so its listeners read the new
                    // opponent; a failed search leaves the previous one in place.
                    PureSingleton<PKBattleDataMgr>.instance.matchedData = vo.matchedData;
                    MessageCenter.PostMessage(EMessage.PVP_OnMatchPlayer_Success);
                    break;
                case PkBattleCmd.PUSH_ADD_RECORD:
                    PureSingleton<RedPointManager>.instance.hasNewPkRecord = true;
                    PureSingleton<RedPointManager>.instance.CheckPkLogic();
                    break;
            }
        }
    }
}
