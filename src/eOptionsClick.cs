using UnityEngine;

//*************************************************************************************************
//eoOptionsClick.cs
//Written: ????????
//This is the event handler for the optiosn button on the hud. it switches the UI into OPTIONS mode.
//*************************************************************************************************
public class eOptionsClick : MonoBehaviour 
{
	//=============================
	//OnClick
	//=============================
	public void OnClick()
	{
		// During the tutorial this button never opens options. It only re-shows the tutorial
		// dialog or nudges its progress indicator.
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
			cUI.SetUI(cUI.UI.options);
			cAnalyticsInterface.LogMainHudEvent("Options");
		}
	}
}
