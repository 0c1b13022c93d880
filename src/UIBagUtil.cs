/// <summary>
/// Bag helpers: the frame sprite of a quality, and the money check with its dialog.
/// </summary>
public static class UIBagUtil
{
    public static string GetQuality(EItemQuality quality)
    {
        return "quality_" + quality;
    }

    public static bool CheckMoneyEnough(MoneyType type, int num, bool showTip)
    {
        if (PureSingleton<UIBagDataMgr>.instance.GetItemNum(type) >= num)
        {
            return true;
        }
        if (showTip)
        {
            UIDialog.Show("ui_not_enough_" + type);
        }
        return false;
    }
}
