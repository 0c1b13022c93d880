/*
 * Opens GetItem with the reward as its single argument, which UIGetItemPanel.InitData casts back.
 */
using UIFramework;

public static class UIGetItemMgr
{
    public static void OpenView(RewardResultVo reward)
    {
        MessageCenter.PostMessage(EMessage.Open_View, EPanelID.GetItem, reward);
    }
}
