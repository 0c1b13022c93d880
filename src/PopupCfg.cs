using System.Collections.Generic;

/// <summary>
/// A step of the pop-up chain. reward lists "card,cardId" and "item,itemId,num" parts split by ';'
/// (empty: no reward); nextStep is the next row (0: the last), toGuide the guide to start after.
/// </summary>
public class PopupCfg : ICfg
{
    public int id;
    public TriggerType triggerType;
    public string Title;
    public string Content;
    public string prefabsName;
    public string reward;
    public int nextStep;
    public int toGuide;
    public List<int> Cards = new List<int>();
    public List<GoodsSVo> Items = new List<GoodsSVo>();

    public string GetKey()
    {
        return id.ToString();
    }

    public void Init()
    {
        if (string.IsNullOrEmpty(reward))
        {
            return;
        }
        foreach (string part in reward.Split(';'))
        {
            string[] values = part.Split(',');
            if (values[0] == "card")
            {
                Cards.Add(int.Parse(values[1]));
            }
            else
            {
                GoodsSVo goods = new GoodsSVo();
                goods.baseId = int.Parse(values[1]);
                goods.num = int.Parse(values[2]);
                Items.Add(goods);
            }
        }
    }
}

public class PopupCfgHelper : BaseCfgHelper<PopupCfgHelper, PopupCfg>
{
    public List<PopupCfg> GetCfgByType(TriggerType type)
    {
        return cfgList.FindAll(c => c.triggerType == type);
    }
}
