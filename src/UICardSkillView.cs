/*
 * Fills the slots PART_SKills0 onward under 4Grid from the card's skill id list; slot i shows
 * card.skill[i].
 */
using System.Collections.Generic;

public class UICardSkillView : UICardBaseView
{
    private List<UICardSkillItem> skillList = new List<UICardSkillItem>();

    public UICardSkillView(UnityEngine.GameObject go)
        : base(go)
    {
        UnityEngine.Transform t = GameObjectUtil.FindChildTF(go, "4Grid");
        for (int i = 0; i < t.childCount; i++)
        {
            skillList.Add(new UICardSkillItem(GameObjectUtil.FindChildGO(t, "PART_SKills" + i)));
        }
    }

    public override void UpdateView()
    {
        for (int i = 0; i < skillList.Count; i++)
        {
            // Slots past the list's end take the empty form; with three skills and four slots,
            // slot 3 is empty.
            if (i >= card.skill.Count)
                skillList[i].UpdateItem(card, i);
            else
                skillList[i].UpdateItem(card, i, card.skill[i]);
        }
    }
}
