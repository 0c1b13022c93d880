/// <summary>
/// Tracks the popup step being shown and whether its panel is already open. OpenView and Next set
/// CurrentData. A step with a reward first requests it, and the reward reply either opens the Popup
/// panel or, when isShowing is true, refreshes it. Next also hands any toGuide id to the guide
/// manager, and a null next step lets the panel close and start the guide.
/// </summary>
public class UIPopupDataMgr : PureSingleton<UIPopupDataMgr>
{
    bool isShowing = false;
    internal PopupCfg CurrentData = null;
    public UIPopupDataMgr()
    {
        MessageCenter.AddMessage(EMessage.MainCity_OnGetEventReward, OnGetReward);
    }

    void OnGetReward()
    {
        if (isShowing)
            MessageCenter.PostMessage(EMessage.Refresh_Popup);
        else
            MessageCenter.PostMessage(EMessage.Open_View, UIFramework.EPanelID.Popup);
    }

    public void OpenView(PopupCfg data)
    {
        CurrentData = data;
        if (string.IsNullOrEmpty(data.reward))
        {
            MessageCenter.PostMessage(EMessage.Open_View, UIFramework.EPanelID.Popup);
        }
        else
        {
            isShowing = false;
            UIMainCityRequest.GetReward(data.id);
        }
    }

    internal void Next()
    {
        if (CurrentData.toGuide != 0)
            PureSingleton<UIGuideDataMgr>.instance.SetNextGuideID(CurrentData.toGuide);

        CurrentData = BaseCfgHelper<PopupCfgHelper, PopupCfg>.instance.GetCfg(CurrentData.nextStep);
        if (CurrentData == null || string.IsNullOrEmpty(CurrentData.reward))
            MessageCenter.PostMessage(EMessage.Refresh_Popup);
        else
        {
            isShowing = true;
            UIMainCityRequest.GetReward(CurrentData.id);
        }
    }
}
