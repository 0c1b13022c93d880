/// <summary>
/// The player's tasks: once a cave task's battle request is answered, the task waits for its
/// battle (isWaiting).
/// </summary>
public class UITaskDataMgr : PureSingleton<UITaskDataMgr>
{
    public bool isWaiting;

    public void OnTaskCaveTask(int taskId)
    {
        isWaiting = true;
    }
}
