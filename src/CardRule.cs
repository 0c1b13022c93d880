/// <summary>
/// The mode of the CardList panel: the player's cards or the pokedex.
/// </summary>
public enum CardRule
{
    Role,
    Pokedex,
}
