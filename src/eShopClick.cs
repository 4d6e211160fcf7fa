using UnityEngine;

//*************************************************************************************************
//eoShopClick.cs
//Written: ????????
//This is the event handler for the shop button on the hud. it switches the UI into EXTRAS mode.
//*************************************************************************************************
public class eShopClick : MonoBehaviour 
{
	//=============================
	//OnClick
	//=============================
	public void OnClick()
	{
		// During the tutorial this button never opens the shop. It only re-shows the dialog or
		// advances the progress indicator.
		if(gPlayer.data.inTutorialMode)
		{
			if(!cTutorial.currentDialog.isActive)
			{
				cTutorial.ReshowDialog();
			}
			
			cTutorial.ProgressIndicator();
		}
		else if( cHud.isPowerUpActive() )
		{
			cAudio.PlaySound(cAudio.Sound.tutorialProgress);
		}
		else
		{
			cUI.SetUI(cUI.UI.shop);
			cAnalyticsInterface.LogMainHudEvent("Shop");
		}
	}
}
