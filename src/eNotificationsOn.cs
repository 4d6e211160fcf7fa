using UnityEngine;

//*************************************************************************************************
//eoNotificationsOn.cs
//Written: ????????
//This is the event handler for the push notification On button on the options screen.
//*************************************************************************************************
public class eNotificationsOn : MonoBehaviour 
{
	//=============================
	//OnClick
	//=============================
	private void OnClick()
	{
		// Forwards the tap to cOptions.
		cOptions.NotificationsOn();
	}
}
