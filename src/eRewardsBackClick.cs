using UnityEngine;

//*************************************************************************************************
//eoRewardsBackClick.cs
//Written: ????????
//This is the event handler for the rewards exit button on the hud.
//*************************************************************************************************
public class eRewardsBackClick : MonoBehaviour 
{
	public GameObject hud;
	
	//=============================
	//OnClick
	//=============================
	private void OnClick()
	{
		// Order matters: the hud is shown again before the rewards view is hidden.
		hud.SendMessage ("ShowHud", true);
		hud.SendMessage ("ShowRewards", false);
	}
}
