using UnityEngine;

//*************************************************************************************************
//eoCloseClicked.cs
//Written: Jun 3, 2013
//This is the event handler for the editor exit button.
//*************************************************************************************************
public class eCloseClicked : MonoBehaviour 
{
	//=============================
	//OnClick
	//=============================
	private void OnClick ()
	{
		// Leaving the editor always returns to the main menu.
		cUI.SetUI(cUI.UI.mainMenu);
	}
}
