/// <summary>
/// OK renames the card whose screens are open; only the card mode is in these scripts.
/// </summary>
public class UIChangeNameLogic : UIBaseLogic<UIChangeNamePanel>
{
    protected override void InitPanel()
    {
        panel.OnOK = g =>
        {
            if (panel.type == UIChangeNameType.Card)
            {
                UICardRequest.ChangeCardName(UICardDataMgr.instance.card.onlyId, panel.input.value);
            }
            Hide();
        };
    }
}
