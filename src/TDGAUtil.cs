/// <summary>
/// Records spending with TalkingData.
/// </summary>
public static class TDGAUtil
{
    public static void OnRecordTalkingData(int cost, string reason)
    {
        TDGAItem.OnPurchase(reason, 1, cost);
    }
}
