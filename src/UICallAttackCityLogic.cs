/// <summary>
/// Wires the attack callback: it first hides the CallAttackCity panel, then sends the attack
/// request with the panel's country, index and city ids.
/// </summary>
public class UICallAttackCityLogic : UIBaseLogic<UICallAttackCityPanel>
{
    protected override void InitPanel()
    {
        panel.OnCallAttack = g =>
        {
            MessageCenter.PostMessage(EMessage.Hide_View, UIFramework.EPanelID.CallAttackCity);
            UIPrincipalityRequest.CallAtkCity(panel.countryId, panel.index, panel.cityId);
        };
    }
}
