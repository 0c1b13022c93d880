/// <summary>
/// Time formats.
/// </summary>
public static class TimerUtils
{
    /// <summary>
    /// Seconds as hh:mm:ss.
    /// </summary>
    public static string toTimeString(long seconds)
    {
        return string.Format("{0:D2}:{1:D2}:{2:D2}", seconds / 3600, seconds / 60 % 60, seconds % 60);
    }
}
