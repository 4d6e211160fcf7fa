using UnityEngine;

//*************************************************************************************************
//eoSoundOff.cs
//Written: April 11, 2013
//This is the event handler for the sound off button on the options screen.
//*************************************************************************************************
public class eSoundOff : MonoBehaviour 
{
	//=============================
	//OnClick
	//=============================
	private void OnClick()
	{
		// Forwards the tap to cOptions.
		cOptions.SoundOff();
	}
}
