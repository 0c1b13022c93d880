/*
 * Keeps the opponent from the latest successful PvP search's answer.
 */
namespace battle
{
    public class PKBattleDataMgr : PureSingleton<PKBattleDataMgr>
    {
        public PkMatchedData matchedData;
    }
}
