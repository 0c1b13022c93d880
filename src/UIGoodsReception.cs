/*
 * Keeps UIBagDataMgr's goods list in step with the server. The list answer replaces the whole list
 * and then reports one init step through GameInitRequest.Reception. The add, delete and count
 * pushes edit the current list in place, matching goods by onlyId.
 */
using System.Collections.Generic;

/// <summary>
/// The goods module: the bag at the start, and the pushes that add, delete or recount goods.
/// </summary>
public class UIGoodsReception : NetBaseReception<UIGoodsReception>, INetReception
{
    public class GoodsListSVo : CommonResult
    {
        public List<GoodsSVo> goodsList;
    }

    public void ProcessNetMessage(int mCmd, string json, string clientJson)
    {
        // Read before the switch; GET_GOOD_LSIT replaces the list, so this local is not used in
        // that case.
        List<GoodsSVo> goods = PureSingleton<UIBagDataMgr>.instance.goodsList;
        switch ((GoodsCmd)mCmd)
        {
            case GoodsCmd.GET_GOOD_LSIT:
                GoodsListSVo vo = Util.ToObject<GoodsListSVo>(json);
                if (vo.result != ResultCode.ResultCode_SUCC)
                {
                    NetResultCode.TipResult(vo.result);
                    return;
                }
                // Reached only on success; a failed answer shows a tip and returns, so the init
                // step is not reported.
                PureSingleton<UIBagDataMgr>.instance.goodsList = vo.goodsList;
                GameInitRequest.Reception();
                break;
            case GoodsCmd.ADD_GOOD:
                goods.Add(Util.ToObject<GoodsSVo>(json));
                break;
            case GoodsCmd.DELETE_GOOD:
                GoodsSVo deleted = Util.ToObject<GoodsSVo>(json);
                // Removes every entry with that onlyId, so duplicates go as well.
                goods.RemoveAll(g => g.onlyId == deleted.onlyId);
                break;
            case GoodsCmd.CHANGE_NUM:
                GoodsSVo changed = Util.ToObject<GoodsSVo>(json);
                // Only the first match is updated, and an unknown onlyId is ignored rather than
                // added.
                GoodsSVo old = goods.Find(g => g.onlyId == changed.onlyId);
                if (old != null)
                {
                    old.num = changed.num;
                }
                break;
        }
    }
}
