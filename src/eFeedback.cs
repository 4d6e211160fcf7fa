using UnityEngine;

//*************************************************************************************************
//eoFeedback.cs
//Written: April 11, 2013
//This is the event handler for the feedback button on the options screen.
//*************************************************************************************************
public class eFeedback : MonoBehaviour 
{
	//=============================
	//OnClick
	//=============================
	private void OnClick()
	{
		// Forwards the tap to cOptions.
		cOptions.SendFeedback();
	}
}
