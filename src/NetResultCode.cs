public static class NetResultCode
{
    /// <summary>
    /// Shows the string of an error code (keyed by its EResultCode name) in a dialog.
    /// </summary>
    public static void TipResult(int result)
    {
        UIDialog.Show(((EResultCode)result).ToString());
    }
}
