public static class TextUtil
{
    /// <summary>
    /// The "+n" shown beside an upgraded item.
    /// </summary>
    public static string AddLabel(int n)
    {
        return "+" + n;
    }

    /// <summary>
    /// "cur/max", or with percent the share of max in whole percent.
    /// </summary>
    public static string GetProgressText(int cur, int max, bool percent)
    {
        if (percent)
        {
            return (max == 0 ? 0 : cur * 100 / max) + "%";
        }
        return cur + "/" + max;
    }
}
