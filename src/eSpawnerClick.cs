using UnityEngine;

//*************************************************************************************************
//eoSpawnerClick.cs
//Written: ????????
//This is the event handler for the spawner button on the hud. it switches the UI into SPAWNER mode.
//*************************************************************************************************
public class eSpawnerClick : MonoBehaviour 
{
	private void OnClick()
	{
		// There is no tutorial gate here, unlike the other hud buttons. Only an active power-up
		// blocks this button.
		if( cHud.isPowerUpActive() )
		{
			cAudio.PlaySound(cAudio.Sound.tutorialProgress);
		}
		else
		{
			cUI.SetUI(cUI.UI.spawner);
		}
	}
}
