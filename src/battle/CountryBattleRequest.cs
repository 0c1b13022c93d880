/*
 * Sends the country battle's attack: an AttackCVo carrying the city id goes to the COUNTRYBATTLE
 * module under the TO_BATTLE command.
 */
using EPNet;

namespace battle
{
    /// <summary>
    /// The country battle's requests.
    /// </summary>
    public static class CountryBattleRequest
    {
        public class AttackCVo
        {
            public int cityId;
        }

        public static void Attack(int cityId)
        {
            AttackCVo vo = new AttackCVo();
            vo.cityId = cityId;
            GameSocket.SendMessage(ENetModule.COUNTRYBATTLE, (int)UICountryBattleCmd.TO_BATTLE, vo);
        }
    }
}
