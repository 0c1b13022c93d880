/*
 * Shows the pre-match search screen. The find button checks Gold, then FineEnemy schedules a
 * delayed match request and posts the match-start message. The panel answers that message by
 * calling UpdateView(true), which sets isFinding, so the flag changes through that round trip
 * rather than in the click itself. While isFinding holds, UpdateView hides the button, restarts
 * the spinner and loops ChangeFindText to animate trailing dots.
 */
using System;
using UnityEngine;

public class UIFindEnemyBeforView : UIBaseView
{
    internal bool isFinding;
    UILabel FindText;
    TweenRotation Tr;
    public GameObject FindBtn;
    UILabel cost;

    public UIFindEnemyBeforView(GameObject go) : base(go)
    {
        FindBtn = GameObjectUtil.FindChild(go, "FindingBtn");
        FindText = GameObjectUtil.FindChildComponent<UILabel>(go, "Label");

        cost = GameObjectUtil.FindChildComponent<UILabel>(go, "FindingBtn/Sprite/Label");

        MyEventListener.Get(FindBtn).onClick = g =>
        {
            // Clicks during a search are ignored, so a second match request is not queued from
            // here.
            if (!isFinding)
            {
                if (UIBagUtil.CheckMoneyEnough(MoneyType.Gold, WorldRule.pvp_find_enemy_cost, true))
                    FineEnemy();
            }
        };
        Tr = GameObjectUtil.FindChildComponent<TweenRotation>(go, "donghua/FX_ss/zhuang");
    }

    public void UpdateView(bool isStart)
    {
        FindBtn.SetActive(true);
        cost.text = WorldRule.pvp_find_enemy_cost.ToString();
        Tr.enabled = false;
        isFinding = isStart;
        ShowView();
    }

    public void FineEnemy(bool isAgain = false)
    {
        // The delay is a random value between find_enemy_time_min and find_enemy_time_max, scaled
        // by 1000; isAgain picks RepeatMatchPlayer over MatchPlayer.
        if (!isAgain)
            TimerBaseManager<TimerManager>.instance.DoOnce(UnityEngine.Random.Range(WorldRule.find_enemy_time_min, WorldRule.find_enemy_time_max) * 1000,
                delegate { battle.PKBattleRequest.MatchPlayer(); });
        else
            TimerBaseManager<TimerManager>.instance.DoOnce(UnityEngine.Random.Range(WorldRule.find_enemy_time_min, WorldRule.find_enemy_time_max) * 1000,
                delegate { battle.PKBattleRequest.RepeatMatchPlayer(); });

        MessageCenter.PostMessage(EMessage.PVP_OnMatchPlayer_Start);
    }

    public override void UpdateView()
    {
        FindText.text = Language.text("ui_findEnemy_tips");
        if (isFinding)
        {
            FindBtn.SetActive(false);
            Tr.ResetToBeginning();
            Tr.PlayForward();
            TimerBaseManager<TimerManager>.instance.DoLoop(200,
            new Handler(ChangeFindText));
        }
        else
        {
            TimerBaseManager<TimerManager>.instance.RemoveHandler(new Handler(ChangeFindText));
        }
    }

    void ChangeFindText()
    {
        string tips = Language.text("ui_findEnemy_tips");
        int length = tips.Length;
        // With a 10-character tip, a dot is added on each tick until the text reaches 16
        // characters, then it resets, so the text cycles through zero to six dots.
        if (FindText.text.Length >= length + 6)
        {
            FindText.text = tips;
        }
        else
            FindText.text += ".";
    }
}
