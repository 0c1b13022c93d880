/// <summary>
/// The first top-up's messages.
/// </summary>
public class UIFirstTopupNetVo
{
    public enum FirstChangeState
    {
        NonEntity = 0,
        CanGet = 1,
        Already_Get = 2,
    }
}
