using UnityEngine;

//*************************************************************************************************
//ePlusDollar1.cs
//Written: ????????
//This is the event handler for the dollars button on the editor window.
//*************************************************************************************************
public class ePlusDollars1 : MonoBehaviour 
{	
	private void OnClick()
	{
		// No upper limit is applied.
		gPlayer.data.dollars ++;
		cPlayerEditor.Refresh();
	}
}
