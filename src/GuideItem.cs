/*
 * Drives one entry of the player guide list, built from a prefab that holds two alternative book
 * layouts. UpdateItem stores the config and shows only the layout its IsNavigation flag picks, and
 * the title goes only to that layout. Clicking either layout posts Guide_Switch with the stored
 * config. IsSelested must be called after UpdateItem, since it reads that config to decide which
 * highlight to toggle.
 */
using UnityEngine;

public class GuideItem : IDispose
{
    internal GameObject go;

    GameObject guideBook1;
    UILabel guide1Title;
    GameObject guide1Selected;

    GameObject guideBook2;
    UILabel guide2Title;
    GameObject guide2Selected;
    public PlayGuideCfg mCfg;

    public GuideItem(GameObject go)
    {
        this.go = go;

        guideBook1 = GameObjectUtil.FindChildGO(go.transform, "PART_Guidebook_1");
        guide1Title = GameObjectUtil.FindChildComponent<UILabel>(go.transform, "PART_Guidebook_1/Label");
        guide1Selected = GameObjectUtil.FindChildGO(go.transform, "PART_Guidebook_1/Selected");

        guideBook2 = GameObjectUtil.FindChildGO(go.transform, "PART_Guidebook_2");
        guide2Title = GameObjectUtil.FindChildComponent<UILabel>(go.transform, "PART_Guidebook_2/Label");
        guide2Selected = GameObjectUtil.FindChildGO(go.transform, "PART_Guidebook_2/Selected");

        // The lambdas read mCfg when clicked, not when they are built, so the message carries
        // whatever config the last UpdateItem set.
        MyEventListener.Get(guideBook1).onClick = g => MessageCenter.PostMessage(EMessage.Guide_Switch, mCfg);
        MyEventListener.Get(guideBook2).onClick = g => MessageCenter.PostMessage(EMessage.Guide_Switch, mCfg);
    }

    public void UpdateItem(PlayGuideCfg cfg)
    {
        mCfg = cfg;

        guideBook1.SetActive(cfg.IsNavigation);
        guideBook2.SetActive(!cfg.IsNavigation);

        if (cfg.IsNavigation)
            guide1Title.text = cfg.Title;
        else
            guide2Title.text = cfg.Title;
    }

    public void IsSelested(bool isSelect)
    {
        if (mCfg.IsNavigation)
            guide1Selected.SetActive(isSelect);
        else
            guide2Selected.SetActive(isSelect);
    }

    public void Dispose()
    {

    }
}
