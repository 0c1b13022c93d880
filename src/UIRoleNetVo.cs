/// <summary>
/// Answers of the role module.
/// </summary>
public class UIRoleNetVo
{
    public class EnterMainSceneSVo : CommonResult
    {
        public PlayerVo player;
    }
}
