/// <summary>
/// Logic for UIGetItemPanel; its InitPanel adds no setup of its own.
/// </summary>
public class UIGetItemLogic : UIBaseLogic<UIGetItemPanel>
{
    protected override void InitPanel()
    {
    }
}
