using UnityEngine;

//*************************************************************************************************
//eoStatsDialogOk.cs
//Written: April 11, 2013
//This is the event handler for the ok button on the Player stat Screen.
//*************************************************************************************************
public class eStatsDialogOk : MonoBehaviour 
{
	//=============================
	//OnClick
	//=============================
	private void OnClick()
	{
		// Looks up the object by name on every tap. It must exist in the scene, or this throws.
		pUIOptionReferences optionRefs = GameObject.Find ("UIOptionReferences").GetComponent<pUIOptionReferences>();
		NGUITools.SetActive(optionRefs.dialogGroup, false);
		NGUITools.SetActive(optionRefs.dialogBlocker, false);
	}
}
