/// <summary>
/// Rank module command codes. GET_RANK_INFO, at 1, is the only one defined.
/// </summary>
public enum ERankCmd
{
    GET_RANK_INFO = 1,
}
