namespace GameType
{
    /// <summary>
    /// The battle a card is in; NONE (0) when it is in none.
    /// </summary>
    public enum BattleType
    {
        NONE = 0,
        CaveTaskBattle = 1,
        MonsterTaskBattle = 2,
        Mercenary = 3,
        PvpBattle = 4,
        WorldBossBattle = 5,
        CountryBattle = 6,
    }
}
