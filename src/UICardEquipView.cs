using UnityEngine;
using UIFramework;
using System.Collections.Generic;

public class UICardEquipView : UICardBaseView
{
    List<UICardEquipItem> equipList = new List<UICardEquipItem>();


    public UICardEquipView(GameObject go)
        :base(go)
    {
        // Creates one slot per child of 4Grid, named PART_Equipment0, PART_Equipment1, and so on.
        Transform gridTrans = GameObjectUtil.FindChildTF(go, "4Grid");
        for (int i = 0; i < gridTrans.childCount; i++)
        {
            equipList.Add(new UICardEquipItem(GameObjectUtil.FindChildGO(gridTrans, "PART_Equipment" + i)));
        }
    }

    public override void UpdateView()
    {
        for (int i = 0; i < equipList.Count; i++)
        {
            // Slots past the end of card.equipList get id 0 and show as empty. For example, 4
            // slots with 1 equipped item leaves slots 1 to 3 empty.
            if (i >= card.equipList.Count)
            {
                equipList[i].UpdateItem(card, i,0);
            }
            else
            {
                equipList[i].UpdateItem(card, i, card.equipList[i]);
            }
        }
    }
}
