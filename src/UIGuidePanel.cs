/*
 * Draws one guide step: a mask with a highlight circle over the target, an optional text box
 * beside it, and mask alpha taken from the step config. InitData takes the step; on show, a
 * per-frame loop restyles and repositions the mask so it follows targets that move or appear late,
 * for a limited number of ticks. A click on the circle or mask, once allowed, or the step's delay
 * timer calls OnHandClick. The logic sets OnHandClick to hide the panel and report the step done.
 * Hiding stops the repositioning loop and the delay timer.
 */
using UIFramework;
using UnityEngine;
using System.Collections.Generic;

public class UIGuidePanel : UIBasePanel
{
    public Handler OnHandClick;

    private GameObject Gukuang;
    private UILabel CurText;
    private Transform CenterBlack;
    private Transform CenterCircle;
    private Transform Mask;
    private List<UITexture> allMark = new List<UITexture>();
    #region
    public Transform targetObject;

    /// <summary>
    /// 是否可响应事件
    /// </summary>
    internal bool CanClick;
    internal GuideStepCfg curStep;
    #endregion

    protected override void InitPanelProperty()
    {
        m_PanelProperty.bgMode = UIPanelBgMode.TransparentBg_NotEvent;
        m_PanelProperty.panelType = UIPanelType.Guide;
    }

    protected override void OnBindPanelElements()
    {
        Gukuang = this.transform.FindChildGO("Gukuang");
        CurText = this.transform.FindChildComponent<UILabel>("Gukuang/Label");
        CenterBlack = this.transform.Find("Mask/CenterBlack");
        CenterCircle = this.transform.Find("Mask/CenterCircle");
        Mask = this.transform.Find("Mask");

        // Every mask piece, the circle included, gets the step's alpha in InitData.
        this.allMark.Add(this.Mask.FindChildComponent<UITexture>("CenterBlack"));
        this.allMark.Add(this.Mask.FindChildComponent<UITexture>("Right"));
        this.allMark.Add(this.Mask.FindChildComponent<UITexture>("Left"));
        this.allMark.Add(this.Mask.FindChildComponent<UITexture>("Top"));
        this.allMark.Add(this.Mask.FindChildComponent<UITexture>("Bottom"));
        this.allMark.Add(this.Mask.FindChildComponent<UITexture>("CenterCircle/Circle"));
    }

    public override void InitData(object par)
    {
        // par must be a GuideStepCfg; the lines after this read it without a null check.
        curStep = par as GuideStepCfg;
        UIGuideUtil.CurButtonName = curStep.targetObject;
        //设置引导透明度
        float a = curStep.Alpha / 255f;
        allMark.ForEach(s => s.alpha = a);

        this.CurText.text = curStep.Text;
        // Resets the tick budget of the repositioning loop.
        checkTime = 1000;

        // Runs once immediately so the mask is placed before the first frame tick.
        CheckPosition();
    }
    int checkTime;
    void CheckPosition()
    {
        // From 1000, the InitData call and 998 loop calls do work; the call that reaches 0 removes
        // the loop instead.
        checkTime--;
        if (checkTime <= 0)
        {
            TimerBaseManager<TimerManager>.instance.RemoveHandler(new Handler(CheckPosition));
            return;
        }

        SetGuideStyle();
        SetPositon();
    }

    protected override void AddDelegate()
    {
        // Both the highlight circle and the full mask advance the step, once CanClick allows it.
        MyEventListener.Get(this.CenterCircle.gameObject).onClick = go =>
        {
            if (CanClick) OnHandClick();
        };
        MyEventListener.Get(this.Mask.gameObject).onClick = go =>
        {
            if (CanClick) OnHandClick();
        };
    }

    protected override void OnShowPanel()
    {
        // A delayClick of 0 allows clicks at once; otherwise a one-shot timer enables them after
        // that delay.
        if (curStep.delayClick == 0) CanClick = true; else
        {
            CanClick = false;
            TimerBaseManager<TimerManager>.instance.DoOnce(curStep.delayClick, new Handler(SetCanClick));
        }

        TimerBaseManager<TimerManager>.instance.DoFrameLoop(1, new Handler(CheckPosition));
        // The step also advances on its own after delayTime; hiding removes this timer, so a click
        // that hides the panel first stops a second call.
        TimerBaseManager<TimerManager>.instance.DoOnce(curStep.delayTime, OnHandClick);
    }

    /// <summary>
    /// 设置可点击事件
    /// </summary>
    void SetCanClick()
    {
        CanClick = true;
    }

    /// <summary>
    /// 设定
    /// </summary>
    void SetGuideStyle()
    {
        // The text box shows only when the step has text.
        Gukuang.SetActive(!string.IsNullOrEmpty(curStep.Text));

        // With neither target nor position, the step is a full-screen dim whose mask collider is
        // on, so a tap anywhere advances; otherwise the collider is off and only the circle takes
        // clicks.
        if (string.IsNullOrEmpty(curStep.targetObject) && string.IsNullOrEmpty(curStep.position))
        {
            CenterBlack.gameObject.SetActive(true);
            CenterCircle.gameObject.SetActive(false);
            Mask.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            CenterBlack.gameObject.SetActive(false);
            CenterCircle.gameObject.SetActive(true);
            Mask.GetComponent<BoxCollider>().enabled = false;
        }
    }
    /// <summary>
    /// 设置位置与显示隐藏
    /// </summary>
    void SetPositon()
    {
        if (string.IsNullOrEmpty(curStep.targetObject) && string.IsNullOrEmpty(curStep.position))
        {
            // World and local position are both zeroed, which centres the mask.
            Mask.position = UnityEngine.Vector3.zero;
            Mask.localPosition = UnityEngine.Vector3.zero;
        }
        else if (string.IsNullOrEmpty(curStep.targetObject))
        {
            // A step with a position but no target puts the highlight at that local "x,y".
            string[] xy = curStep.position.Split(',');
            Mask.localPosition = new UnityEngine.Vector3(float.Parse(xy[0]), float.Parse(xy[1]), 0);
        }
        else
        {
            GameObject button = UIGuideUtil.GetButtonByName(curStep.targetObject);
            if (button)
            {
                // The world position is copied, so the circle sits on the button whatever its
                // parent is.
                Mask.position = button.transform.position;
            }
            else
            {
                // A target missing at this point ends the whole guide, not just this step, and clears
                // the saved guide, so it is not started again.
                PlayerData.playerVo.currGuide = "0";
                PureSingleton<UIGuidePlayMgr>.instance.PlayFailed("未找到目标对象：" + curStep.targetObject);
                Hide();
                return;
            }
        }

        // The text box is offset from the mask's local position: 200 up or down, or 400 left or
        // right. For example, a mask at (100,50) with Left puts it at (-300,50). Other types leave
        // the box where it was.
        switch (curStep.positionType)
        {
            case PositionType.Top:
                Gukuang.transform.localPosition = Mask.localPosition + UnityEngine.Vector3.up * 200;
                break;
            case PositionType.Bottom:
                Gukuang.transform.localPosition = Mask.localPosition + UnityEngine.Vector3.down * 200;
                break;
            case PositionType.Left:
                Gukuang.transform.localPosition = Mask.localPosition + UnityEngine.Vector3.left * 400;
                break;
            case PositionType.Right:
                Gukuang.transform.localPosition = Mask.localPosition + UnityEngine.Vector3.right * 400;
                break;
            default:
                break;
        }
    }

    protected override void OnHidePanel()
    {
        // Removes the repositioning loop and the delay timer; OnHandClick is the same delegate
        // instance that was given to DoOnce.
        TimerBaseManager<TimerManager>.instance.RemoveHandler(new Handler(CheckPosition));
        TimerBaseManager<TimerManager>.instance.RemoveHandler(OnHandClick);
    }
}
