using System.Collections.Generic;

namespace battle
{
    /// <summary>
    /// Keeps the actors on the map; their drawing is not part of these scripts.
    /// </summary>
    public class HBattleActorMgr : PureSingleton<HBattleActorMgr>
    {
        public List<HBattleActor> actors = new List<HBattleActor>();

        public void ClearAll()
        {
            actors.Clear();
        }
    }
}
