/// <summary>
/// The activity module: the discount gift on offer, the first top-up's state and its reward.
/// </summary>
public class UIFirstTopupReception : NetBaseReception<UIFirstTopupReception>, INetReception
{
    /// <summary>
    /// Decodes json by command. Each branch shows the result's tip and stops on any result other
    /// than success, so nothing is stored then. Unknown commands do nothing.
    /// </summary>
    public void ProcessNetMessage(int mCmd, string json, string clientJson)
    {
        switch ((FirstTopupCmd)mCmd)
        {
            case FirstTopupCmd.GET_ACTIIVITY_INFO:
                {
                    UIFirstTopupNetVo.ActivityInfoSVo vo = Util.ToObject<UIFirstTopupNetVo.ActivityInfoSVo>(json);
                    if (vo.result != ResultCode.ResultCode_SUCC)
                    {
                        NetResultCode.TipResult(vo.result);
                        return;
                    }
                    PureSingleton<UIDiscountActivityDataMgr>.instance.randomActivityItem = vo.randomActivityItem;
                    MessageCenter.PostMessage(EMessage.Get_DisActRam_Data);
                    // Only the info and status answers call GameInitRequest.Reception; the reward
                    // answer does not.
                    GameInitRequest.Reception();
                }
                break;
            case FirstTopupCmd.FIRST_CHARGE_STATUS:
                {
                    UIFirstTopupNetVo.FirstChargeStatusSVo vo = Util.ToObject<UIFirstTopupNetVo.FirstChargeStatusSVo>(json);
                    if (vo.result != ResultCode.ResultCode_SUCC)
                    {
                        NetResultCode.TipResult(vo.result);
                        return;
                    }
                    PureSingleton<UIFirstTopupDataMgr>.instance.state = vo.state;
                    MessageCenter.PostMessage(EMessage.Change_FirstTopup);
                    GameInitRequest.Reception();
                }
                break;
            case FirstTopupCmd.GET_FIRST_CHARGE_REWARD:
                {
                    UIFirstTopupNetVo.FirstChargeRewardSVo vo = Util.ToObject<UIFirstTopupNetVo.FirstChargeRewardSVo>(json);
                    if (vo.result != ResultCode.ResultCode_SUCC)
                    {
                        NetResultCode.TipResult(vo.result);
                        return;
                    }
                    // A successful reward marks the reward as taken locally, without a status
                    // answer.
                    PureSingleton<UIFirstTopupDataMgr>.instance.state = UIFirstTopupNetVo.FirstChangeState.Already_Get;
                    MessageCenter.PostMessage(EMessage.Change_FirstTopup);
                    // The ids are queued before ShowCard_FirstTopup is posted, so they are already
                    // in the list when listeners of that message run.
                    PureSingleton<UIGetCardDatMgr>.instance.cards.AddRange(vo.cards);
                    MessageCenter.PostMessage(EMessage.ShowCard_FirstTopup);
                }
                break;
        }
    }
}
