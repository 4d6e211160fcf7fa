using UnityEngine;

//*************************************************************************************************
//ePlusCoin1.cs
//Written: ????????
//This is the event handler for the coin1 button on the editor window.
//*************************************************************************************************
public class ePlusCoins1 : MonoBehaviour 
{	
	private void OnClick()
	{
		// No upper limit is applied.
		gPlayer.data.coins ++;
		cPlayerEditor.Refresh();
	}
}
