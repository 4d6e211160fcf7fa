using UnityEngine;

//*************************************************************************************************
//eoHelpTapped.cs
//Written: April 11, 2013
//This is the event handler for the help button on the options screen.
//*************************************************************************************************
public class eHelpTapped : MonoBehaviour 
{
	//=============================
	//OnClick
	//=============================
	private void OnClick()
	{
		// Forwards the tap to cOptions.
		cOptions.GotoHelp();
	}
}
