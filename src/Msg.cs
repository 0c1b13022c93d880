/// <summary>
/// A message from the server as IClientCallback receives it.
/// </summary>
public class Msg
{
}
