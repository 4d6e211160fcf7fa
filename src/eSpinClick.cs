using UnityEngine;

//*************************************************************************************************
//eoSpinClick.cs
//Written: ????????
//This is the event handler for the spin button on the hud. it switches the UI into SPIN mode.
//*************************************************************************************************
public class eSpinClick : MonoBehaviour 
{
	private void OnClick()
	{
		if(gPlayer.data.inTutorialMode)
		{
			if(!cTutorial.currentDialog.isActive)
			{
				cTutorial.ReshowDialog();
				cTutorial.ProgressIndicator();
				return;
			}
			else if(cTutorial.currentDialog.btnSpinSet)
			{
				Debug.Log("Spin Tapped");
				cTutorial.TriggerCallback(cTutorial.Trigger.spinTapped);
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
		
		cUI.SetUI(cUI.UI.grandWheel);
		cAnalyticsInterface.LogMainHudEvent("Spin");
	}
}
