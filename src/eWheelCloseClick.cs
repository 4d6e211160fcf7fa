using UnityEngine;

public class eWheelCloseClick : MonoBehaviour 
{
	private void OnClick()
	{
		//do nothing  is user already spinning or morphing props
		if(cWheel.spinOn || cWheel.dialogOn)
		{
			return;
		}
		
		//if user is in tutorial, reshow dialog
		if(gPlayer.data.inTutorialMode)
		{			
			if(cTutorial.currentDialog.isActive)
			{
				// In the tutorial, closing is allowed only if the active dialog has btnCloseSpin.
				if(!cTutorial.currentDialog.btnCloseSpin)
				{
					cTutorial.ProgressIndicator();
					return;
				}
			}
			else
			{
				cTutorial.ReshowDialog();
				cTutorial.ProgressIndicator();
				return;
			}
		}
        cUI.SetUI(cUI.UI.mainMenu);
    }
}
