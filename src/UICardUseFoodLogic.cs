/*
 * Panel logic with no wiring; InitPanel leaves the panel untouched.
 */
using UIFramework;
using mc.main;
using CEvent;

public class UICardUseFoodLogic : UIBaseLogic<UICardUseFoodPanel>
{
    protected override void InitPanel()
    {
    }
}
