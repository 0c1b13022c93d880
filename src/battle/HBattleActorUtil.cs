namespace battle
{
    /// <summary>
    /// Settings of the actors on the current map.
    /// </summary>
    public static class HBattleActorUtil
    {
        public static int currNear;
    }
}
