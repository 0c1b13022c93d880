/// <summary>
/// What a card is busy with (CardVo.CurrentState).
/// </summary>
public enum CardState
{
    None = 0,
    Dead = 1,
    CaveTask = 2,
    MonsterTask = 3,
    Mercenary = 4,
}
