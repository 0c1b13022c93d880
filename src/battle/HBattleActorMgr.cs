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

        /// <summary>
        /// Makes an actor for each card of the cave battle and posts CaveMission_CreateCard with its
        /// card.
        /// </summary>
        public void CreateCaveTaskCard()
        {
            PureSingleton<UICaveBattleDatMgr>.instance.caveBattleVo.ourarmy.ForEach(a =>
            {
                HBattleActor actor = new HBattleActor();
                actor.card = PureSingleton<UICardDataMgr>.instance.GetCardOnly(a);
                actors.Add(actor);
                MessageCenter.PostMessage(EMessage.CaveMission_CreateCard, actor.card);
            });
        }
    }
}
