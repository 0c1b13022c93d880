namespace GameType
{
    /// <summary>
    /// How a card was got.
    /// </summary>
    public enum GetWayType
    {
        None = 0,
    }
}
