/// <summary>
/// The background music of the town, PvP, the world boss and the country battle.
/// </summary>
public enum BGMType
{
    main,
    pk,
    boss,
    Country,
}
