/*
 * Drives one skill slot of a card. It shows a skill's icon, name, description and rarity frame, or
 * an empty slot. A tap on the slot opens the skill-learning panel, and a tap on its delete button
 * sends a delete request for that slot once a confirm dialog accepts.
 */
using Stable;
using UIFramework;
using UnityEngine;

public class UICardSkillItem
{
    protected UISprite SkillBJ;
    protected UITexture SkillIcon;
    protected UILabel SkillName;
    protected UILabel SkillDesc;
    protected GameObject NotSkill;
    protected GameObject Delete;
    /// <summary>
    /// Set by UpdateItem; the click handlers read card and index when tapped, so they act on
    /// whatever UpdateItem last stored.
    /// </summary>
    internal SkillCfg skill;
    internal int index;
    internal CardVo card;

    public UICardSkillItem(GameObject go)
    {
        SkillBJ = GameObjectUtil.FindChildComponent<UISprite>(go, "quality");
        SkillIcon = GameObjectUtil.FindChildComponent<UITexture>(go, "skillIcon");
        SkillName = GameObjectUtil.FindChildComponent<UILabel>(go, "Sname");
        SkillDesc = GameObjectUtil.FindChildComponent<UILabel>(go, "Atyp1");
        NotSkill = GameObjectUtil.FindChild(go, "NoEqu");
        Delete = GameObjectUtil.FindChild(go, "Delete");
        MyEventListener.Get(go).onClick = g => MessageCenter.PostMessage(EMessage.Open_View, EPanelID.Card_LearnSkill, card, index);
        if (Delete)
        {
            MyEventListener.Get(Delete).onClick = g =>
            {
                UIDialog.ShowTwoBtn(Language.text("UI_Delet_Skill_Tips"), new EventDelegate.Callback(() => UICardRequest.DeleteSkill(card.onlyId, index)));
            };
        }
    }

    /// <summary>
    /// Shows an empty slot: skill is cleared, the frame takes the Write quality, the NoEqu marker
    /// shows and the delete button hides.
    /// </summary>
    public void UpdateItem(CardVo card, int index)
    {
        this.card = card;
        this.index = index;
        skill = null;
        SkillIcon.mainTexture = null;
        SkillName.text = SkillDesc.text = string.Empty;
        SkillBJ.spriteName = UIBagUtil.GetQuality(EItemQuality.Write);
        if (NotSkill)
        {
            NotSkill.SetActive(skill == null);
        }

        if (Delete)
        {
            Delete.SetActive(skill != null && card.CardCfg.cardType != CardType.Monster);
        }
    }

    public void UpdateItem(CardVo card, int index, int skillId)
    {
        skill = BaseCfgHelper<SkillCfgHelper, SkillCfg>.instance.GetCfg(skillId);
        // An id with no SkillCfg falls back to the empty-slot display.
        if (skill == null)
        {
            UpdateItem(card, index);
            return;
        }

        this.card = card;
        this.index = index;
        SkillIcon.mainTexture = AssetMgr.LoadIcon(skill.icon);
        SkillName.text = skill.Name;
        SkillDesc.text = skill.Description;
        SkillBJ.spriteName = UIBagUtil.GetQuality(skill.rarity);
        if (NotSkill)
        {
            NotSkill.SetActive(skill == null);
        }

        if (Delete)
        {
            // Delete is offered only for a filled slot on a card that is not a Monster.
            Delete.SetActive(skill != null && card.CardCfg.cardType != CardType.Monster);
        }
    }
}
