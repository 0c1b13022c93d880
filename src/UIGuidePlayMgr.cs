/*
 * Plays a guide config step by step. StartGuide copies the step ids and listens for
 * Guide_On_Click. Each step waits for its target object to exist, then opens the guide panel with
 * that step. When the panel reports a click, the stored guide id may move on to the next guide,
 * the target's click is replayed, and the next step starts. Finishing or failing stops listening,
 * hides the panel, and asks the data manager to start whatever guide id is now stored.
 */
using UIFramework;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIGuidePlayMgr : PureSingleton<UIGuidePlayMgr>
{
    /// <summary>
    /// 当前引导
    /// </summary>
    private GuideCfg CurGuide;

    /// <summary>
    /// 当前正在执行的步骤
    /// </summary>
    private GuideStepCfg step;

    /// <summary>
    /// 当前待执行的步骤
    /// </summary>
    private List<int> CurSteps;

    internal bool _isGuidePlaying = false;

    private void AddObserver()
    {
        MessageCenter.AddMessage(EMessage.Guide_On_Click, new Handler(FinishedStep));
    }

    private void RemoveObserver()
    {
        MessageCenter.RemoveMessage(EMessage.Guide_On_Click, new Handler(FinishedStep));
    }

    public void StartGuide(GuideCfg CurGuide)
    {
        // A second start while a guide is playing is ignored.
        if (_isGuidePlaying) return;
        _isGuidePlaying = true;
        this.CurGuide = CurGuide;
        // This is a copy, so removing finished ids leaves the config's list intact.
        CurSteps = new List<int>(CurGuide.guideStep);
        AddObserver();
        DoNextStep();
    }

    void DoNextStep()
    {
        // No step starts while the guide panel is still showing.
        if (UIFramework.UIManager.Instance.IsOnShowing(EPanelID.Guide)) return;

        if (CurSteps == null || CurSteps.Count == 0)
        {
            PlayFinish();
            return;
        }
        int stepID = CurSteps[0];
        // Remove deletes the first equal id, which is the one just read, even if the same id
        // appears again later.
        CurSteps.Remove(stepID);
        Engine.Instance.StartCoroutine(ExcuteStep(stepID));
    }

    IEnumerator ExcuteStep(int stepID)
    {
        step = BaseCfgHelper<GuideStepCfgHelper,GuideStepCfg>.instance.GetCfg(stepID);
        if (step != null)
        {
            if (!string.IsNullOrEmpty(step.targetObject))
            {
                //UIGuide初始化速度很快，需要先加载目标按钮
                while (UIGuideUtil.GetButtonByName(step.targetObject) == null)
                {
                    // Polls once per frame, with no time limit, until GameObject.Find returns the
                    // target.
                    yield return null;
                }
            }
            MessageCenter.PostMessage(EMessage.Open_View, EPanelID.Guide, step);
        }
        else
        {
            // A missing step config clears the stored guide so it is not retried, then ends play.
            PlayerData.playerVo.currGuide = "0";
            PlayFailed(string.Format("获取引步骤数据为空，name:{0} stepId:{1}", CurGuide == null ? string.Empty : CurGuide.name, stepID));
        }

    }

    /// <summary>
    /// 完成一个引导步骤
    /// </summary>
    void FinishedStep()
    {
        if (step != null)
        {
            //完成该大步骤，保存该大步骤的下一步
            if (step.id >= CurGuide.finishedStep)
            {
                // For example, with stored "5", a guide id of 5 and latterGuide 6, the stored
                // value becomes "6"; if "6" is already stored, it is left alone.
                int guideID = 0;
                int.TryParse(PlayerData.playerVo.currGuide, out guideID);
                if (guideID == CurGuide.id)//防止引导加载不及时同时存在多个引导时连续缓存多个后引导ID
                {
                    PlayerData.playerVo.currGuide = CurGuide.latterGuide.ToString();
                }
            }

            if (string.IsNullOrEmpty(step.targetObject))
            {
                DoNextStep();
            }
            else if (!string.IsNullOrEmpty(step.targetObject))
            {
                //执行目标按钮
                UIGuideUtil.ExcuteButtonFuntion(step.targetObject);
                DoNextStep();
            }
        }
    }

    /// <summary>
    /// 播放失败
    /// </summary>
    /// <param name="cause"></param>
    public void PlayFailed(string cause)
    {
        // Failure ends play the same way as finishing, including the start of any stored guide.
        PlayFinish();
    }

    /// <summary>
    /// 播放完毕
    /// </summary>
    public void PlayFinish()
    {
        _isGuidePlaying = false;
        RemoveObserver();
        UIGuideUtil.CurButtonName = string.Empty;
        MessageCenter.PostMessage(EMessage.Hide_View, EPanelID.Guide);
        // _isGuidePlaying is already false here, so if FinishedStep stored latterGuide, that guide
        // starts at once; with "0" stored, nothing starts.
        PureSingleton<UIGuideDataMgr>.instance.StartGuide();
    }

    public bool isGuidePlaying { get { return _isGuidePlaying; } }
}
