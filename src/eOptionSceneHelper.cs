using System.Linq;
using UnityEngine;

//*************************************************************************************************
//eoOptionSceneHelper.cs
//Written: Jun 3, 2013
//This is the options screen load helper. It is exclusive to the Options screen when switching from
//the main game to the options screen.
//*************************************************************************************************
public class eOptionSceneHelper : MonoBehaviour 
{	
	//=============================
	//Awake
	//=============================
	private void Awake ()
	{
		// Initialize must run before OnOpen. The plain loader further on calls only OnOpen.
		cOptions.Initialize();
		
		cOptions.OnOpen(this.gameObject);
	}
}
