using UnityEngine;

/// <summary>
/// The PvP search's result: the opponent's name, level and power, and a button to search again.
/// </summary>
public class UIFindEnemyAfterView : UIBaseView
{
    UILabel enemyName;
    UILabel level;
    UILabel power;

    public UIFindEnemyAfterView(GameObject go) : base(go)
    {
        enemyName = go.FindChildComponent<UILabel>("Name");
        level = go.FindChildComponent<UILabel>("Level");
        power = go.FindChildComponent<UILabel>("Power");
        MyEventListener.Get(GameObjectUtil.FindChild(go, "AgainBtn")).onClick = g => MessageCenter.PostMessage(EMessage.PvP_Find_Again);
    }

    public void UpdateView(battle.PkMatchedData data)
    {
        enemyName.text = data.name;
        level.text = "Lv." + data.level;
        power.text = data.power.ToString();
        go.SetActive(true);
    }
}
