namespace battle
{
    /// <summary>
    /// The end of a cave battle: its task and whether it was won.
    /// </summary>
    public class PushBattleResult
    {
        public int taskId;
        public bool isWin;
    }
}
