/// <summary>
/// The main city's module: the building data and the pop-up steps' rewards.
/// </summary>
public class UIMainCityReception : NetBaseReception<UIMainCityReception>, INetReception
{
    /// <summary>
    /// The building-info answer: a result code plus the BuildingData.
    /// </summary>
    public class BuildingInfoSVo : CommonResult
    {
        public BuildingData buildingData;
    }

    /// <summary>
    /// Each case checks its own result; on failure it shows a tip and returns before storing data
    /// or posting. Commands outside the switch are ignored.
    /// </summary>
    public void ProcessNetMessage(int mCmd, string json, string clientJson)
    {
        switch ((UIMainCityCmd)mCmd)
        {
            case UIMainCityCmd.GET_BUILDING_INFO:
                BuildingInfoSVo vo = Util.ToObject<BuildingInfoSVo>(json);
                if (vo.result != ResultCode.ResultCode_SUCC)
                {
                    NetResultCode.TipResult(vo.result);
                    return;
                }
                // Replaces the BuildingData instance rather than its contents, then reports one
                // init step.
                PureSingleton<UIMainCityDataMgr>.instance.buildingData = vo.buildingData;
                GameInitRequest.Reception();
                break;
            case UIMainCityCmd.GET_EVENT_REWARD:
                // Only the result code is read from this answer; success posts
                // MainCity_OnGetEventReward with no payload.
                CommonResult rewardVo = Util.ToObject<CommonResult>(json);
                if (rewardVo.result != ResultCode.ResultCode_SUCC)
                {
                    NetResultCode.TipResult(rewardVo.result);
                    return;
                }
                MessageCenter.PostMessage(EMessage.MainCity_OnGetEventReward);
                break;
        }
    }
}
