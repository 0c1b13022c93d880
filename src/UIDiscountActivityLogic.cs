using UnityEngine;

/// <summary>
/// The discount gift: its buy button goes to the store.
/// </summary>
public class UIDiscountActivityLogic : UIBaseLogic<UIDiscountActivityPanel>
{
    protected override void InitPanel()
    {
        panel.OnBuyGif = (GameObject g) =>
        {
            PureSingleton<MyIAP>.instance.Buy(panel.ramActivityCfg.productId);
        };
    }
}
