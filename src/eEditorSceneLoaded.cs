using UnityEngine;

//*************************************************************************************************
//eoEditorSceneLoaded.cs
//Written: ????????
//This script is attached to the non-destroy on load container that makes everything possible on
//the editor screens.
//*************************************************************************************************
public class eEditorSceneLoaded : MonoBehaviour 
{	
	//=============================
	//Awake
	//=============================
	private void Awake ()
	{
		// Runs when the editor container wakes, to populate the editor.
		cPlayerEditor.OnOpen();
	}
}
