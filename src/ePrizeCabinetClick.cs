using UnityEngine;

//*************************************************************************************************
//eoPrizeCabinetClick.cs
//Written: ????????
//This is the event handler for the prize cabinet button on the hud. it switches the UI into PRIZE CABINET mode.
//*************************************************************************************************
public class ePrizeCabinetClick : MonoBehaviour 
{
	//=============================
	//OnClick
	//=============================
	public void OnClick()
	{
		if(gPlayer.data.inTutorialMode)
		{
			if(!cTutorial.currentDialog.isActive)
			{
				cTutorial.ReshowDialog();
				cTutorial.ProgressIndicator();
				return;
			}
			else if(cTutorial.currentDialog.btnPrizes)
			{
				cTutorial.TriggerCallback(cTutorial.Trigger.prizesTap);
			}
			else
			{
				cTutorial.ProgressIndicator();
				return;
			}
		}
		else if( cHud.isPowerUpActive() )
		{
			cAudio.PlaySound(cAudio.Sound.tutorialProgress);
			return;
		}
		
		cUI.SetUI(cUI.UI.prizeCabinet);
		cAnalyticsInterface.LogMainHudEvent("Prizes");
	}
}
