using UnityEngine;

//*************************************************************************************************
//eoOptionsClose.cs
//Written: April 11, 2013
//This is the event handler for the close button on the options screen.
//*************************************************************************************************
public class eOptionsClose : MonoBehaviour 
{
	//=============================
	//OnClick
	//=============================
	private void OnClick()
	{
		// Closing options always returns to the main menu.
		cUI.SetUI(cUI.UI.mainMenu);
	}
}
