/// <summary>
/// Wires the create-city panel: the create callback sends a CreateCity request for the player's own
/// country only when both the Diamonds and Honor checks pass, and the Honor check is skipped if
/// Diamonds fails. While the panel is observed, each int-carrying Create_City_OnClick message
/// refreshes it.
/// </summary>
public class UICreateCityLogic : UIBaseLogic<UICreateCityPanel>
{
    protected override void InitPanel()
    {
        panel.OnCreate = g =>
        {
            if (UIBagUtil.CheckMoneyEnough(MoneyType.Diamonds, panel.NeedDomain, true) &&
                UIBagUtil.CheckMoneyEnough(MoneyType.Honor, panel.NeedHonnr, true))
            {
                UIPrincipalityRequest.CreateCity(PlayerData.playerVo.countryId, panel.index, panel.type);
            }
        };

        panel.AddObserver = delegate
        {
            MessageCenter.AddMessage<int>(EMessage.Create_City_OnClick, panel.RefreshPanel);
        };

        panel.RemoveObserver = delegate
        {
            MessageCenter.RemoveMessage<int>(EMessage.Create_City_OnClick, panel.RefreshPanel);
        };
    }
}
