using UnityEngine;

//*************************************************************************************************
//eoNotificationsOff.cs
//Written: ????????
//This is the event handler for the push notification off button on the options screen.
//*************************************************************************************************
public class eNotificationsOff : MonoBehaviour 
{
	//=============================
	//OnClick
	//=============================
	private void OnClick()
	{
		// Forwards the tap to cOptions.
		cOptions.NotificationsOff();
	}
}
