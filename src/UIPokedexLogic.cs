/*
 * Panel logic whose InitPanel adds no handlers or observers.
 */
using UIFramework;
using mc.main;
using CEvent;
using ilruntime.Logic.Module.Card;

public class UIPokedexLogic : UIBaseLogic<UIPokedexPanel>
{
    protected override void InitPanel()
    {
    }
}
