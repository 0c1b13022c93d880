/*
 * Handles the skill-learning panel: the learn button checks the chosen monster and the card's
 * target skill slot, then Learn sends the contract request and closes the panel.
 */
using UIFramework;
using mc.main;
using CEvent;

public class UICardLearnSkillLogic : UIBaseLogic<UICardLearnSkillPanel>
{
    protected override void InitPanel()
    {
        panel.OnLearn = delegate(UnityEngine.GameObject go)
        {
            if (panel.OnSelectMonster == null) return;
            // Only a monster at its career's max level may be used; a lower level shows an error
            // and stops.
            if (panel.OnSelectMonster.level < panel.OnSelectMonster.CareerCfg.maxLevel)
            {
                UIDialog.Show("ui_card_errorLevel");
                return;
            }
            // A non-zero entry means the slot already has a skill, so the player must confirm
            // before learning into it.
            if (panel.card.skill[panel.index] != 0)
            {
                UIDialog.ShowTwoBtn("ui_card_haveSkillTips", delegate {

                    Learn();
                }, null);
            }
            else
            {
                Learn();
            }
        };

        panel.AddObserver = delegate
        {
            MessageCenter.AddMessage<UICardItem>(EMessage.Card_Item_OnClick, panel.OnItemClick);
            MessageCenter.AddMessage<CardVo>(EMessage.Card_Item_OnSelect, panel.OnItemSelcet);
        };

        panel.RemoveObserver = delegate
        {
            MessageCenter.RemoveMessage<UICardItem>(EMessage.Card_Item_OnClick, panel.OnItemClick);
            MessageCenter.RemoveMessage<CardVo>(EMessage.Card_Item_OnSelect, panel.OnItemSelcet);
        };
    }

    void Learn()
    {
        UICardRequest.Contract(panel.card.onlyId, panel.OnSelectMonster.onlyId, panel.index);
        Hide();
    }
}
