using UnityEngine;

//*************************************************************************************************
//ePLusLevelQuake.cs
//Written: ????????
//This is the event handler for the levelup quake button on the editor window.
//*************************************************************************************************
public class ePLusLevelQuake : MonoBehaviour 
{	
	private void OnClick()
	{
		// The level caps at 10. Each tap past that is ignored.
		if (gPlayer.data.levelPowerupCoinQuake  == 10)
			return;
			
		//update the data in the ui
		gPlayer.data.levelPowerupCoinQuake ++;
		cPlayerEditor.Refresh();
	}
}
