/// <summary>
/// The quality of an item or a skill, lowest first; Write is white.
/// </summary>
public enum EItemQuality
{
    Write = 1,
    Green = 2,
    Blue = 3,
    Purple = 4,
    Orange = 5,
}
