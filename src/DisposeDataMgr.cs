using System.Collections.Generic;

/// <summary>
/// Keeps the data managers (IDispose) whose data is dropped with the player's.
/// </summary>
public class DisposeDataMgr : PureSingleton<DisposeDataMgr>
{
    private List<IDispose> list = new List<IDispose>();

    public void Add(IDispose d)
    {
        list.Add(d);
    }
}
