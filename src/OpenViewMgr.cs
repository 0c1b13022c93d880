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

    /// <summary>
    /// Opens the waiting panels, once their answer is in.
    /// </summary>
    public void OpenViews()
    {
        views.ForEach(id => MessageCenter.PostMessage(EMessage.Open_View, id));
        views.Clear();
    }
}
