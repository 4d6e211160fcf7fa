/*
 * On click in tutorial mode, reshows the tutorial dialog if it is hidden and advances its progress
 * indicator. Outside tutorial mode it does nothing.
 */
using UnityEngine;

public class eMoreTokensOk : MonoBehaviour 
{
	public enum ButtonName
	{	YellowTop,
		ViaDialog
	};
	
	public ButtonName buttonName;
	
	private void OnClick()
	{
		if(gPlayer.data.inTutorialMode)
		{
			if(!cTutorial.currentDialog.isActive)
				cTutorial.ReshowDialog();
				
			cTutorial.ProgressIndicator();
			return;
		}
    }
} 
