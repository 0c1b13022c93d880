/// <summary>
/// The result code every answer carries: ResultCode.ResultCode_SUCC or an EResultCode error.
/// </summary>
public class CommonResult
{
    public int result;
}
