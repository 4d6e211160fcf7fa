using UnityEngine;

//*************************************************************************************************
//ePlusKarma1.cs
//Written: June x, 2013
//This is the event handler for the karma button on the editor window.
//*************************************************************************************************
public class ePlusKarma1 : MonoBehaviour 
{	
	
	private void OnClick()
	{
		// Bypasses AddKarma, so no cap is applied.
		gPlayer.data.karma ++;
		cPlayerEditor.Refresh();
	}
}
