using UnityEngine;

//*************************************************************************************************
//ePlusDollar100.cs
//Written: ????????
//This is the event handler for the dollar100 button on the editor window.
//*************************************************************************************************
public class ePlusDollars100 : MonoBehaviour 
{	
	
	private void OnClick()
	{
		// No upper limit is applied.
		gPlayer.data.dollars += 100;
		cPlayerEditor.Refresh();
	}
}
