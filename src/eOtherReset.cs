using UnityEngine;

//*************************************************************************************************
//eoOtherReset.cs
//Written: May x, 2013
//This is the event handler for the reset button on the editor window.
//*************************************************************************************************
public class eOtherReset : MonoBehaviour 
{
	//=============================
	//OnClick
	//=============================
	public void OnClick()
	{
		// Wipes all saved prefs, restores the defaults, refreshes the editor and table, then quits
		// the app.
		PlayerPrefs.DeleteAll();
        PlayerPrefs.Save();
        cSettingsLoader.SetDefaultData();
        cPlayerEditor.Refresh();
		cDevSpawner.ResetTable ();
		Application.Quit();
	}
}
