namespace battle
{
    /// <summary>
    /// A hit dealt to an actor.
    /// </summary>
    public class DamageVo
    {
        public int damage;
    }
}
