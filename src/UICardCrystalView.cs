using UnityEngine;
using UIFramework;
using System.Collections.Generic;

public class UICardCrystalView : UICardBaseView
{
    List<UICardCrystalItem> CrystalItems = new List<UICardCrystalItem>();


    public UICardCrystalView(GameObject go)
        :base(go)
    {
        // Creates one item per child of 4Grid, looking each up by the name PART_Equipment0,
        // PART_Equipment1, and so on.
        Transform gridTrans = GameObjectUtil.FindChildTF(go, "4Grid");
        for (int i = 0; i < gridTrans.childCount; i++)
        {
            CrystalItems.Add(new UICardCrystalItem(GameObjectUtil.FindChildGO(gridTrans, "PART_Equipment" + i)));
        }
    }

    public override void UpdateView()
    {
        for (int i = 0; i < CrystalItems.Count; i++)
        {
            // Slots past the end of the crystal list get id 0 and show as empty. For example, 4
            // slots with 2 crystals leaves slots 2 and 3 empty. card.crystal must not be null
            // here.
            if (i >= card.crystal.Count)
            {
                CrystalItems[i].UpdateItem(card, i,0);
            }
            else
            {
                CrystalItems[i].UpdateItem(card, i, card.crystal[i]);
            }
        }
    }
}
