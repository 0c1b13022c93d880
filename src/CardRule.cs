/// <summary>
/// The mode of the CardList panel: the player's cards, or the careers of the pokedex.
/// </summary>
public enum CardRule
{
    Role = 0,
    Pokedex = 1,
}
