using UnityEngine;

//*************************************************************************************************
//eZeroPotionClick.cs
//Written: 12 Jun 2013
//This is the event handler for the Zero Potion collection button on the hud.
//*************************************************************************************************
public class eZeroPotionClick : MonoBehaviour 
{
	//=============================
	//OnClick
	//=============================
	private void OnClick()
	{
		// Only reacts when the player has no potions, by prompting them to get one. With potions
		// available, the tap does nothing.
		if (gPlayer.dataExt.instantKarmaCount <= 0) 
		{
			cHudDialogs.showNeedPotionDialog();
		}
	}
}
