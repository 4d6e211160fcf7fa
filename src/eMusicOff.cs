using UnityEngine;

//*************************************************************************************************
//eoMusicOff
//Written: April 11, 2013
//This is the event handler for the music off button on the options screen.
//*************************************************************************************************
public class eMusicOff : MonoBehaviour 
{
	//=============================
	//OnClick
	//=============================
	private void OnClick()
	{
		// Forwards the tap to cOptions.
		cOptions.MusicOff();
	}
}
