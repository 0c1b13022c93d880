using System.Collections.Generic;
using UIFramework;
using UnityEngine;

/// <summary>
/// The cave battle: the task, the team's cards (made by CreateCardRole, with their state) and the
/// task's monsters; each is taken off when it dies.
/// </summary>
public class UICaveMissionPanel : UIBasePanel
{
    UILabel taskName;
    GameObject cardParent;
    GameObject monsterParent;
    List<UICardItem> cardList = new List<UICardItem>();
    List<UICardItem> monsterList = new List<UICardItem>();

    protected override void InitPanelProperty()
    {
        m_PanelProperty.bgMode = UIPanelBgMode.NotTransparentBg_NotEvent;
        m_PanelProperty.panelType = UIPanelType.First;
    }

    protected override void OnBindPanelElements()
    {
        taskName = GameObjectUtil.FindChildComponent<UILabel>(transform, "Task");
        cardParent = GameObjectUtil.FindChildGO(transform, "Cards");
        monsterParent = GameObjectUtil.FindChildGO(transform, "Monsters");
    }

    protected override void OnShowPanel()
    {
        // Each battle starts with no cards: they come with CreateCardRole.
        GameObjectUtil.DestroyChildren(cardParent, true);
        GameObjectUtil.DestroyChildren(monsterParent, true);
        cardList.Clear();
        monsterList.Clear();
        CaveTaskCfg task = PureSingleton<UICaveBattleDatMgr>.instance.caveTask;
        taskName.text = task.name;
        task.monsters.ForEach(id =>
        {
            UICardItem item = CardItemUtil.GetCardItem(monsterParent);
            item.UpdateItem(new CardItemData(BaseCfgHelper<CardCfgHelper, CardCfg>.instance.GetCfg(id)));
            monsterList.Add(item);
        });
    }

    public void CreateCardRole(CardVo vo)
    {
        UICardItem item = CardItemUtil.GetCardItem(cardParent, new CardItemNture(true));
        item.UpdateItem(vo);
        cardList.Add(item);
    }

    public void RemoveCard(int id)
    {
        Remove(cardList, cardList.Find(a => a.card.onlyId == id));
    }

    /// <summary>
    /// Takes off one monster of that id.
    /// </summary>
    public void RemoveMonster(int id)
    {
        Remove(monsterList, monsterList.Find(a => a.data.Cfg.id == id));
    }

    void Remove(List<UICardItem> list, UICardItem item)
    {
        if (item != null)
        {
            list.Remove(item);
            Object.Destroy(item.go);
        }
    }
}
