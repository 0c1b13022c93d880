/// <summary>
/// Logic for UIGetCardPanel; its InitPanel adds no setup of its own.
/// </summary>
public class UIGetCardLogic : UIBaseLogic<UIGetCardPanel>
{
    protected override void InitPanel()
    {
    }
}
