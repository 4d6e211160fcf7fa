/*
 * Component holding eight UIAtlas references assigned in the inspector, for other code to reach
 * through it.
 */
using UnityEngine;

public class pAtlasReferences : MonoBehaviour {

	public UIAtlas hud_dialogs_atlas;
	public UIAtlas coin_lab_atlas;
	public UIAtlas shop_atlas;
	public UIAtlas grand_wheel_atlas2;
	public UIAtlas grand_wheel_atlas;
	public UIAtlas blast_out_atlas;
	public UIAtlas prizes_atlas;
	public UIAtlas hud_atlas;
}
