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

    public static void GetCountryInfo(int countryId)
    {
        UIWaiting.Show();
        CountryCVo vo = new CountryCVo();
        vo.countryId = countryId;
        GameSocket.SendMessage(ENetModule.COUNTRY, (int)PrincipalityCmd.GET_COUNTRY_INFO, vo);
    }
}
