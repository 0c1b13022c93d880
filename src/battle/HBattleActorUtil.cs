namespace battle
{
    /// <summary>
    /// Settings shared by the battle actors; currNear is set before the arena actors are made.
    /// </summary>
    public static class HBattleActorUtil
    {
        public static int currNear;
    }
}
