using UnityEngine;

//*************************************************************************************************
//ePlusCoin100.cs
//Written: ????????
//This is the event handler for the coin100 button on the editor window.
//*************************************************************************************************
public class ePlusCoin100 : MonoBehaviour 
{	
	private void OnClick()
	{
		// No upper limit is applied.
		gPlayer.data.coins += 100;
		cPlayerEditor.Refresh();
	}
}
