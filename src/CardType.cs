/// <summary>
/// A hero card or a monster card (CardCfg.cardType).
/// </summary>
public enum CardType
{
    Hero = 1,
    Monster = 2,
}
