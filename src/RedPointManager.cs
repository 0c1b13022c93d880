/// <summary>
/// The red points: the PvP log's lights up when a new fight record came.
/// </summary>
public class RedPointManager : PureSingleton<RedPointManager>
{
    public bool hasNewPkRecord;

    public void CheckPkLogic()
    {
        MessageCenter.PostMessage(EMessage.Redpoint_Pk_Logic_Check, hasNewPkRecord);
    }
}
