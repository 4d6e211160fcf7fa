using UnityEngine;

//*************************************************************************************************
//eoMusicOn
//Written: April 11, 2013
//This is the event handler for the music On button on the options screen.
//*************************************************************************************************
public class eMusicOn : MonoBehaviour 
{
	//=============================
	//OnClick
	//=============================
	private void OnClick()
	{
		// Forwards the tap to cOptions.
		cOptions.MusicOn();
	}
}
