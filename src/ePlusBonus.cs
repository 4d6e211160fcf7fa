using UnityEngine;

//*************************************************************************************************
//ePlusBonus.cs
//Written: ????????
//This is the event handler for the bonus button on the editor window.
//*************************************************************************************************
public class ePlusBonus : MonoBehaviour 
{	
	public int count;
	
	private void OnClick()
	{
		// The amount comes from the inspector and is not limited here.
		gPlayer.dataExt.bonusCoins += count;
		
		cPlayerEditor.Refresh();
	}
}
