using UnityEngine;

//*************************************************************************************************
//eoSoundOn.cs
//Written: April 11, 2013
//This is the event handler for the sound On button on the options screen.
//*************************************************************************************************
public class eSoundOn : MonoBehaviour 
{
	//=============================
	//OnClick
	//=============================
	private void OnClick()
	{
		// Forwards the tap to cOptions.
		cOptions.SoundOn();
	}
}
