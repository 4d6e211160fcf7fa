using UnityEngine;

//*************************************************************************************************
//eoOptionSceneLoad.cs
//Written: April 11, 2013
//This is the options screen load helper.
//*************************************************************************************************
public class eOptionSceneLoad : MonoBehaviour 
{	
	//=============================
	//Awake
	//=============================
	private void Awake ()
	{
		// Unlike the helper, this calls only OnOpen, with no Initialize.
		cOptions.OnOpen(this.gameObject);
	}
}
