/*
 * Opens the player stats dialog when not in tutorial mode, filling it with the current level and
 * coins from gPlayer and the XP and regeneration figures from cData.
 */
using UnityEngine;

public class eStatsTapped : MonoBehaviour 
{
	//=============================
	//OnClick
	//=============================
	private void OnClick()
	{
		if(!gPlayer.data.inTutorialMode)
		{
			Debug.Log ("showing dialog....");
			cOptions.ShowStatsDialog(new mWelcomeBackDialogInfo()
			{
				level = gPlayer.data.level,
				currentCoins = gPlayer.data.coins,
				xpToNextLevel = cData.GetXPToNextLevel(),
				regenLimit = cData.GetRegenMax(),
				playRegenTime = cData.GetOnlineRegenRate(),
				offlineRegenTime = cData.GetOfflineRegenRate()
			});
		}
	}
}
