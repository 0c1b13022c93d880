/// <summary>
/// The monster task fights; they are not part of these scripts, so none is pending when the town opens.
/// </summary>
public class MonsterTaskBattleDataMgr : PureSingleton<MonsterTaskBattleDataMgr>
{
    public void FightFinished()
    {
    }
}
