using System.Collections.Generic;
using UIFramework;

/// <summary>
/// The panels waiting for an answer before they open.
/// </summary>
public class OpenViewMgr : PureSingleton<OpenViewMgr>
{
    public List<EPanelID> views = new List<EPanelID>();

    public void AddView(EPanelID id)
    {
        views.Add(id);
    }
}
