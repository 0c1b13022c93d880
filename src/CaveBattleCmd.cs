/// <summary>
/// Commands of the cave battle module (ENetModule.CAVEBATTLE); the server's pushes start at 10001.
/// </summary>
public enum CaveBattleCmd
{
    REQUEST_BATTLE = 1,
    PUSH_INIT_BATTLE = 10001,
    PUSH_BATTLE_RESULT,
    PUSH_CARD_DEAD,
    PUSH_MONSTER_DEAD,
}
