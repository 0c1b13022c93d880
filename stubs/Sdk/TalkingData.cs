// Stand-in for the TalkingData analytics SDK: it records the calls the game makes.
using System.Collections.Generic;

public static class TDGAMission
{
    /// <summary>
    /// The SDK has no such list; each call here appends one line.
    /// </summary>
    public static List<string> records = new List<string>();

    public static void OnBegin(string missionId)
    {
        records.Add("begin " + missionId);
    }

    public static void OnCompleted(string missionId)
    {
        records.Add("completed " + missionId);
    }

    public static void OnFailed(string missionId, string cause)
    {
        records.Add("failed " + missionId + ": " + cause);
    }
}

public static class TDGAItem
{
    public static List<string> records = new List<string>();

    public static void OnPurchase(string item, int itemNumber, double priceInVirtualCurrency)
    {
        records.Add(item + " x" + itemNumber + " for " + priceInVirtualCurrency);
    }
}
