/*
 * Parses every command of the module into the one CountrySVo shape, so each case reads only the
 * fields its command fills. A failed result shows a tip and returns before any data change or
 * message, for answers and pushes alike. Successful cases update UIPrincipalityDataMgr first and
 * post messages afterwards, so observers read the new data. Commands outside the switch are parsed
 * and checked but change nothing.
 */
using UIFramework;

/// <summary>
/// The country module: keeps the country, the big map's cities, the defended city and the attack
/// team, and posts what the country panels observe. Answers hide the waiting overlay; pushes
/// (10000 and up) leave it.
/// </summary>
public class UIPrincipalityReception : NetBaseReception<UIPrincipalityReception>, INetReception
{
    public void ProcessNetMessage(int mCmd, string json, string clientJson)
    {
        // Codes below 10000 are answers to requests, most of which showed the overlay; pushes
        // leave it as it is.
        if (mCmd < 10000)
        {
            UIWaiting.Hide();
        }
        UIPrincipalityNetVo.CountrySVo vo = Util.ToObject<UIPrincipalityNetVo.CountrySVo>(json);
        if (vo.result != ResultCode.ResultCode_SUCC)
        {
            NetResultCode.TipResult(vo.result);
            return;
        }
        UIPrincipalityDataMgr data = PureSingleton<UIPrincipalityDataMgr>.instance;
        switch ((PrincipalityCmd)mCmd)
        {
            case PrincipalityCmd.GET_COUNTRY_INFO:
                data.country = vo.country;
                MessageCenter.PostMessage(EMessage.Refresh_My_Country);
                // Queued views open only after a successful country answer.
                PureSingleton<OpenViewMgr>.instance.OpenViews();
                break;
            case PrincipalityCmd.ENTER_BIG_MAP:
                // Replaces the whole map data, including the defended city, then posts the city
                // list before the state refresh.
                data.BigMapData = vo.bigMapData;
                MessageCenter.PostMessage(EMessage.Country_OnDragMap, vo.bigMapData.cityList);
                MessageCenter.PostMessage(EMessage.Refresh_My_State);
                break;
            case PrincipalityCmd.DRAG_MAP:
                // Only the city list is replaced here; defenCity keeps its value.
                data.BigMapData.cityList = vo.cityList;
                MessageCenter.PostMessage(EMessage.Country_OnDragMap, vo.cityList);
                break;
            case PrincipalityCmd.CREATE_CITY:
                // Closes the CreateCity panel without changing stored data.
                MessageCenter.PostMessage(EMessage.Hide_View, EPanelID.CreateCity);
                break;
            case PrincipalityCmd.CALL_ATK_CITY:
                // GetCity returns null for a city not in the loaded list, and that null is posted
                // as is.
                MessageCenter.PostMessage(EMessage.Country_OnAttack, data.GetCity(vo.cityId));
                break;
            case PrincipalityCmd.GARRISON_CITY:
                data.SetCity(vo.city);
                // SetCity replaces the city or adds it, then the defended city is set to its ID
                // before either message is posted.
                data.BigMapData.defenCity = vo.city.cityId;
                MessageCenter.PostMessage(EMessage.Country_OnGarrison, vo.city);
                MessageCenter.PostMessage(EMessage.Player_DeFenCity_Change);
                break;
            case PrincipalityCmd.WITHDRAW_CITY:
                data.SetCity(vo.city);
                // 0 means no defended city, as RefreshMyState on the map panel shows.
                data.BigMapData.defenCity = 0;
                MessageCenter.PostMessage(EMessage.Country_OnWithDraw, vo.city);
                MessageCenter.PostMessage(EMessage.Player_DeFenCity_Change);
                break;
            case PrincipalityCmd.GET_GARRISON_REWARD:
                UIGetItemMgr.OpenView(vo.reward);
                break;
            case PrincipalityCmd.BUILD_CITY:
                data.SetCity(vo.city);
                MessageCenter.PostMessage(EMessage.Refresh_My_CityInfo);
                break;
            case PrincipalityCmd.CHECK_RANKS:
                // The answer stores the team and then opens the attack-team panel; the push below
                // only stores it and asks for a refresh.
                data.attTeam = vo.teamList;
                MessageCenter.PostMessage(EMessage.Open_View, EPanelID.CityAttItam);
                break;
            case PrincipalityCmd.PUSH_PLAY_RANKS:
                data.attTeam = vo.teamList;
                MessageCenter.PostMessage(EMessage.Refresh_Att_Item);
                break;
            case PrincipalityCmd.PUSH_CITY_CHANGE:
                data.SetCity(vo.city);
                MessageCenter.PostMessage(EMessage.Country_OnCityChange, vo.city);
                break;
            case PrincipalityCmd.CREATE_DESTROY_CITY:
                if (vo.isDestroy)
                {
                    // Removes by ID, so a city that is not in the list leaves the list unchanged.
                    data.BigMapData.cityList.RemoveAll(a => a.cityId == vo.city.cityId);
                    MessageCenter.PostMessage(EMessage.Country_OnDestory, vo.city);
                }
                else
                {
                    data.SetCity(vo.city);
                    MessageCenter.PostMessage(EMessage.Country_OnCreateCity, vo.city);
                }
                break;
        }
    }
}
