namespace battle
{
    /// <summary>
    /// The opponent a PvP search found.
    /// </summary>
    public class PkMatchedData
    {
        public long id;
        public string name;
        public int level;
        public int power;
    }
}
