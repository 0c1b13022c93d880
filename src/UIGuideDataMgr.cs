/*
 * Keeps the pending guide id as a string on the player data. StartGuide hands that guide's config
 * to the play manager only when the id is non-zero, no guide is playing, and the config has at
 * least one step.
 */
using UIFramework;
using UnityEngine;

public class UIGuideDataMgr : PureSingleton<UIGuideDataMgr>
{
    /// <summary>
    /// 缓存接下来将要执行的引导ID
    /// </summary>
    /// <param name="value"></param>
    public void SetNextGuideID(int value)
    {
        PlayerData.playerVo.currGuide = value.ToString();
    }

    /// <summary>
    /// 开始一个引导
    /// </summary>
    public void StartGuide()
    {
        int guideID = 0;
        // A non-numeric or zero value parses to 0 and means there is no guide to start.
        int.TryParse(PlayerData.playerVo.currGuide, out guideID);
        if (guideID == 0) return;

        if (PureSingleton<UIGuidePlayMgr>.instance.isGuidePlaying) return;

        var cfg = BaseCfgHelper<GuideCfgHelper, GuideCfg>.instance.GetCfg(guideID);
        if (cfg == null || cfg.guideStep == null || cfg.guideStep.Count == 0)
            return;
        PureSingleton<UIGuidePlayMgr>.instance.StartGuide(cfg);
    }
}
