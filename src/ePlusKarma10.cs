using UnityEngine;

//*************************************************************************************************
//ePlusKarma10.cs
//Written: May x, 2013
//This is the event handler for the karma10 button on the editor window.
//*************************************************************************************************
public class ePlusKarma10 : MonoBehaviour 
{	
	private void OnClick()
	{
		// Bypasses AddKarma, so no cap is applied.
		gPlayer.data.karma += 10;
		cPlayerEditor.Refresh();
	}
}
