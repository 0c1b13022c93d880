/// <summary>
/// Ties UIWinOrLostPanel to UIBaseLogic; its InitPanel override is empty.
/// </summary>
public class UIWinOrLostLogic : UIBaseLogic<UIWinOrLostPanel>
{
    protected override void InitPanel()
    {
    }
}
