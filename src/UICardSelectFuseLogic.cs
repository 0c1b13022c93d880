/*
 * Wires the fuse selection panel: CardFuce_Select_Ttpe messages go to RefreshTyoe and
 * CardFuce_Select_Card to SelectCard, and the fuse button sends CardFuse with the panel's main
 * card, the chosen card and the config id, only when SelectCardId is non-zero.
 */
using UIFramework;
using mc.main;
using CEvent;

public class UICardSelectFuseLogic : UIBaseLogic<UICardSelectFusePanel>
{
    protected override void InitPanel()
    {
        panel.OnFuce = delegate(UnityEngine.GameObject go)
        {
            if (panel.SelectCardId != 0)
                UICardRequest.CardFuse(panel.mCardVo.onlyId, panel.SelectCardId, panel.cfg.id);
        };

        panel.AddObserver = delegate
        {
            MessageCenter.AddMessage<int>(EMessage.CardFuce_Select_Ttpe, panel.RefreshTyoe);
            MessageCenter.AddMessage<long>(EMessage.CardFuce_Select_Card, panel.SelectCard);
        };
        panel.RemoveObserver = delegate
        {
            MessageCenter.RemoveMessage<int>(EMessage.CardFuce_Select_Ttpe, panel.RefreshTyoe);
            MessageCenter.RemoveMessage<long>(EMessage.CardFuce_Select_Card, panel.SelectCard);
        };
    }
}
