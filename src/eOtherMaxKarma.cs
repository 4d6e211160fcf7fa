using UnityEngine;

//*************************************************************************************************
//eoOtherMaxKarma.cs
//Written: May x, 2013
//This is the event handler for the maximize Karma event on the editor window.
//*************************************************************************************************
public class eOtherMaxKarma : MonoBehaviour 
{
	private void OnClick()
	{
		// Adds the full maximum rather than setting karma to it. Any cap is up to AddKarma.
		cData.AddKarma(gEconomy.generalSettings.maxKarma);
		cHud.UpdateKarmaFill(true);
	}
}
