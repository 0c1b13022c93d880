/// <summary>
/// EResultCode.success as an int constant, for comparing plain int codes.
/// </summary>
public static class ResultCode
{
    public const int ResultCode_SUCC = (int)EResultCode.success;
}
