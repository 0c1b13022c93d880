/// <summary>
/// An idle reward waiting in the city to be picked up: goods.
/// </summary>
public class GuajiRewardData : GoodsSVo
{
}
