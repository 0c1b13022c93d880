/// <summary>
/// Workshop reply shapes, each adding a gold amount to CommonResult.
/// </summary>
public class UIWorkShopNetVo
{
    public class GetGoldSVo : CommonResult
    {
        public int goldNum;
    }


    public class GetWorkShopInfoSVo : CommonResult
    {
        public int currGold;
    }
}
