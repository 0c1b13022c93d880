/// <summary>
/// Holds the discount offer: an empty item until an activity info answer replaces it.
/// </summary>
public class UIDiscountActivityDataMgr : PureSingleton<UIDiscountActivityDataMgr>
{
    public RandomActivityItem randomActivityItem = new RandomActivityItem();
}
