/*
 * A selectable tab for one card-fuse config. UpdateItem loads the config and sets the title from
 * its propertyNum. Clicking posts CardFuce_Select_Ttpe with the config id, and Select toggles the
 * highlight.
 */
using UnityEngine;
using UIFramework;

public class UICardFuceTypeIem:IDispose
{
	private CardFuseCfg cfg;
	private GameObject Selected;
	private UILabel title;
	public int id;
	public UICardFuceTypeIem(GameObject go)
	{
		this.Selected =GameObjectUtil.FindChildGO (go.transform, "Selected");
		this.title = GameObjectUtil.FindChildComponent<UILabel> (go.transform, "Label");
		 MyEventListener.Get(go).onClick = delegate(GameObject g)
        {
         	// Reads cfg when clicked, so UpdateItem must have loaded a config first.
         	MessageCenter.PostMessage(EMessage.CardFuce_Select_Ttpe,cfg.id);
        };

	}
	public void UpdateItem(int id)
	{
		this.cfg = BaseCfgHelper<CardFuseCfgHelper, CardFuseCfg>.instance.GetCfg(id);
		// On a missing config it logs and returns, leaving the previous cfg, id and title in
		// place. A later click then still sends the previous config's id.
		if (cfg == null) 
		{
			Debug.Log("CardFuseCfg is Null,UICardFuceTypeIem_20,The id is"+id);
			return;
		}
		this.id = id;
		this.title.text = Language.text ("ui_card_fuse_type",cfg.propertyNum);
	}
	public void Select(bool isSelect)
	{
		Selected.SetActive (isSelect);
	}
    public void Dispose()
    {
        
    }
}
