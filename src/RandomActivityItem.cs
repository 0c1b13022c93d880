/// <summary>
/// The discount gift on offer: its RandomActivityCfg id (0: none), whether it is open, and its end
/// time in server milliseconds.
/// </summary>
public class RandomActivityItem
{
    public int currRandomActivityId;
    public bool RandomActivityOpen;
    public long remainingTime;
}
