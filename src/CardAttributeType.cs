/// <summary>
/// An attribute of a card; config tables hold it as its number.
/// </summary>
public enum CardAttributeType
{
    HP = 1,
    Atk = 2,
    MP = 3,
    Defense = 4,
    Physique = 5,
    Solid = 6,
    Power = 7,
    Magic = 8,
    Deft = 9,
    Lucky = 10,
}
