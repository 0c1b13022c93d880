/// <summary>
/// Base of the receptions: each is a singleton that GameSocket hands its module's messages to.
/// </summary>
public class NetBaseReception<T> : PureSingleton<T> where T : class, new()
{
}
