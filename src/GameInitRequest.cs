using EPNet;
using UnityEngine;

/// <summary>
/// The requests of the game's start: the player, the cards, the goods, the building data, the
/// first top-up's state and the activity on offer. Each answer calls Reception; when all are in,
/// the start is over and the player's city opens.
/// </summary>
public static class GameInitRequest
{
    public static bool isInitRequest;
    public static bool isGettingData;

    private const int RequestCount = 6;
    private static int received;

    public static void Start()
    {
        isInitRequest = true;
        isGettingData = true;
        received = 0;
        GameSocket.SendMessage(ENetModule.ROLE, (int)ERoleCmd.ENTER_MAIN_SCENE, null);
        UICardRequest.GetCard();
        GameSocket.SendMessage(ENetModule.GOOD, (int)GoodsCmd.GET_GOOD_LSIT, null);
        GameSocket.SendMessage(ENetModule.BUILDING, (int)UIMainCityCmd.GET_BUILDING_INFO, null);
        GameSocket.SendMessage(ENetModule.ACTIVITY, (int)FirstTopupCmd.FIRST_CHARGE_STATUS, null);
        GameSocket.SendMessage(ENetModule.ACTIVITY, (int)FirstTopupCmd.GET_ACTIIVITY_INFO, null);
    }

    public static void Reception()
    {
        if (!isInitRequest)
        {
            return;
        }
        received++;
        UILoadingSceneLogic.UpdateProgressBarValue(0.4f + 0.6f * received / RequestCount, Language.text("loading_data"));
        if (received == RequestCount)
        {
            isInitRequest = false;
            isGettingData = false;
            Debug.Log("the initial data is in");
            MessageCenter.PostMessage(EMessage.Hide_View, UIFramework.EPanelID.LoadingScene);
            PureSingleton<UIMainCityUtil>.instance.isFirstTimeEnter = PlayerData.playerVo.isFirstTimeEnter;
            PureSingleton<UIMainCityUtil>.instance.SwitchCity(PureSingleton<UIMainCityDataMgr>.instance.buildingData.mapId);
        }
    }
}
