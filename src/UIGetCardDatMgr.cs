using System.Collections.Generic;
using UIFramework;

/// <summary>
/// The cards a reward gave, shown one after another on the GetCard panel.
/// </summary>
public class UIGetCardDatMgr : PureSingleton<UIGetCardDatMgr>
{
    public List<int> cards = new List<int>();

    public void GetNext()
    {
        if (cards.Count == 0)
        {
            return;
        }
        int cardId = cards[0];
        cards.RemoveAt(0);
        MessageCenter.PostMessage(EMessage.Open_View, EPanelID.GetCard, cardId);
    }
}
