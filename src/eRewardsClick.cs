using UnityEngine;

//*************************************************************************************************
//eoRewardsClick.cs
//Written: ????????
//This is the event handler for the rewards
//*************************************************************************************************
public class eRewardsClick : MonoBehaviour 
{
	/// <summary>
	/// Assigned in the inspector. The click handler ignores it and does nothing.
	/// </summary>
	public GameObject hud;
	
	//=============================
	//OnClick
	//=============================
	private void OnClick()
	{
	}
}
