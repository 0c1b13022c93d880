using EPNet;

namespace battle
{
    /// <summary>
    /// The PvP search's requests: the first search and a search again.
    /// </summary>
    public static class PKBattleRequest
    {
        public static void MatchPlayer()
        {
            GameSocket.SendMessage(ENetModule.PVP, (int)PkBattleCmd.MATCH_PLAYER, null);
        }

        public static void RepeatMatchPlayer()
        {
            GameSocket.SendMessage(ENetModule.PVP, (int)PkBattleCmd.TO_REPEAT_MATCH, null);
        }
    }
}
