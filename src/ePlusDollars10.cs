using UnityEngine;

//*************************************************************************************************
//ePlusDollar10.cs
//Written: ????????
//This is the event handler for the dollar10 button on the editor window.
//*************************************************************************************************
public class ePlusDollars10 : MonoBehaviour 
{	
	private void OnClick()
	{
		// No upper limit is applied.
		gPlayer.data.dollars += 10;
		cPlayerEditor.Refresh();
	}
}
