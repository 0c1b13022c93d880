using System.Collections.Generic;

/// <summary>
/// What a reward gives: goods.
/// </summary>
public class RewardResultVo
{
    public List<GoodsSVo> items = new List<GoodsSVo>();
}
