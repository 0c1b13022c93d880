using System.Collections.Generic;

/// <summary>
/// The first top-up's messages.
/// </summary>
public class UIFirstTopupNetVo
{
    public enum FirstChangeState
    {
        NonEntity = 0,
        CanGet = 1,
        Already_Get = 2,
    }

    public class ActivityInfoSVo : CommonResult
    {
        public RandomActivityItem randomActivityItem;
    }

    public class FirstChargeStatusSVo : CommonResult
    {
        public FirstChangeState state;
    }

    /// <summary>
    /// The first top-up's reward: the ids of the cards it gave.
    /// </summary>
    public class FirstChargeRewardSVo : CommonResult
    {
        public List<int> cards;
    }

    public class GiftCVo
    {
        public string receipt;
    }
}
