/// <summary>
/// One attribute a crystal raises, and the fraction it adds (0.1 is 10%).
/// </summary>
public class CrystalAttribute
{
    public CardAttributeType attribute;
    public double value;
}
