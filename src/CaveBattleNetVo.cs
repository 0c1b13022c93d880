using System.Collections.Generic;

/// <summary>
/// Request (CVo), answer and push (SVo) payloads of the cave battle; the field names are those of
/// the JSON.
/// </summary>
public class CaveBattleNetVo
{
    public class ToBattleCaveCVo
    {
        public int taskId;
        public List<long> onBatteList;
    }

    public class ToBattleCaveSVo : CommonResult
    {
        public int taskId;
    }

    /// <summary>
    /// The battle starts: the task and the onlyIds of the cards that fight it.
    /// </summary>
    public class PushInitCaveBattleSVo
    {
        public int taskId;
        public List<long> ourarmy;
    }

    public class PushCardDeadSVo
    {
        public int cardId;
    }

    public class PushMonsterDeadSVo
    {
        public int monsterId;
    }
}
