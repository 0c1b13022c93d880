/*
 * Builds the country module's request bodies and sends each with GameSocket under
 * ENetModule.COUNTRY and its PrincipalityCmd. Every request except DragMap shows the waiting
 * overlay first. UIPrincipalityReception hides the overlay when an answer with a code below 10000
 * arrives. Requests without parameters send null as the body.
 */
using EPNet;

/// <summary>
/// The country's requests.
/// </summary>
public static class UIPrincipalityRequest
{
    public class CountryCVo
    {
        public int countryId;
    }

    public class CreateCityCVo
    {
        public int countryId;
        public int index;
        public int type;
    }

    /// <summary>
    /// Field order matches the CallAttackCity panel's open arguments from the map menu: country ID,
    /// index, city ID.
    /// </summary>
    public class CallAtkCityCVo
    {
        public int countryId;
        public int index;
        public int cityId;
    }

    public class DragMapCVo
    {
        public int x;
        public int y;
    }

    public static void GetCountryInfo(int countryId)
    {
        UIWaiting.Show();
        CountryCVo vo = new CountryCVo();
        vo.countryId = countryId;
        GameSocket.SendMessage(ENetModule.COUNTRY, (int)PrincipalityCmd.GET_COUNTRY_INFO, vo);
    }

    /// <summary>
    /// Same first two arguments as CallAtkCity, but the third is the city type rather than a city
    /// ID.
    /// </summary>
    public static void CreateCity(int countryId, int index, int type)
    {
        UIWaiting.Show();
        CreateCityCVo vo = new CreateCityCVo();
        vo.countryId = countryId;
        vo.index = index;
        vo.type = type;
        GameSocket.SendMessage(ENetModule.COUNTRY, (int)PrincipalityCmd.CREATE_CITY, vo);
    }

    public static void CallAtkCity(int countryId, int index, int cityId)
    {
        UIWaiting.Show();
        CallAtkCityCVo vo = new CallAtkCityCVo();
        vo.countryId = countryId;
        vo.index = index;
        vo.cityId = cityId;
        GameSocket.SendMessage(ENetModule.COUNTRY, (int)PrincipalityCmd.CALL_ATK_CITY, vo);
    }

    public static void CheckRanks()
    {
        UIWaiting.Show();
        GameSocket.SendMessage(ENetModule.COUNTRY, (int)PrincipalityCmd.CHECK_RANKS, null);
    }

    public static void GetGarrisonReward()
    {
        UIWaiting.Show();
        GameSocket.SendMessage(ENetModule.COUNTRY, (int)PrincipalityCmd.GET_GARRISON_REWARD, null);
    }

    public static void EnterBigMap()
    {
        UIWaiting.Show();
        GameSocket.SendMessage(ENetModule.COUNTRY, (int)PrincipalityCmd.ENTER_BIG_MAP, null);
    }

    /// <summary>
    /// Asks for the cities around the map point in view; no waiting, as the map stays usable.
    /// </summary>
    public static void DragMap(int x, int y)
    {
        // UIMaxMapPanel.MapDragOver sends the negated map offset: a map moved to (300, -120) asks
        // for (-300, 120), and casting to int truncates, so 12.7 becomes 12.
        DragMapCVo vo = new DragMapCVo();
        vo.x = x;
        vo.y = y;
        GameSocket.SendMessage(ENetModule.COUNTRY, (int)PrincipalityCmd.DRAG_MAP, vo);
    }
}
