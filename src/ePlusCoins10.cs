using UnityEngine;

//*************************************************************************************************
//ePlusCoin10.cs
//Written: ????????
//This is the event handler for the coin10 button on the editor window.
//*************************************************************************************************
public class ePlusCoins10 : MonoBehaviour 
{	
	private void OnClick()
	{
		// No upper limit is applied.
		gPlayer.data.coins += 10;
		cPlayerEditor.Refresh();
	}
}
