/*
 * Holds the postcard prefab, 21 textures and a spawn effect; RewardPlayer calls
 * cPostCard.RewardPlayer, then cHudDialogs.CloseDialog.
 */
using UnityEngine;

public class pPostCardReferences : MonoBehaviour {

	public GameObject postCardPrefab;
	public Texture[] postCardTextures = new Texture[21];
	public GameObject pfx_postCardSpawn;

	public void RewardPlayer ()
	{
		cPostCard.RewardPlayer ();
		cHudDialogs.CloseDialog ();
	}
}
