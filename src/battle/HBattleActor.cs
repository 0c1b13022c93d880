namespace battle
{
    /// <summary>
    /// A card or monster fighting on the map. The renderer that draws it is not part of these
    /// scripts.
    /// </summary>
    public class HBattleActor
    {
        public CardVo card;
    }
}
