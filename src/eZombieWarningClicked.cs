using UnityEngine;

//*************************************************************************************************
//eZombieWarningClicked.cs
//Written: ????????
//This is the event handler for the zombie warning button on the hud.
//*************************************************************************************************
public class eZombieWarningClicked : MonoBehaviour 
{
	//=============================
	//OnClick
	//=============================
	private void OnClick()
	{
		// Flag first so that code reacting to the dialog knows it was opened by a tap. After
		// showing, any pending zombie dialog is cancelled.
		gSimulation.isZombiedlgShownOnTap = true;
		cHudDialogs.ShowZombieDialog();
		cHudDialogs.CancelDialogType (mHudDialogs.DialogId.zombie);
	}
}
