namespace battle
{
    /// <summary>
    /// The country battle's target: the country and city attacked.
    /// </summary>
    public class CountryBattleDataMgr : PureSingleton<CountryBattleDataMgr>
    {
        public int AttackCountry;
        public int AttackCityId;
    }
}
