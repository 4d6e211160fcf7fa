/*
 * Handlers that only write the received offer ID to the Unity log.
 */
using UnityEngine;

public class ActionSheetEvents : MonoBehaviour {

	public void OpenWallOne(string offerId){
		Debug.Log ("open wall one with offerID " + offerId);
	}

	public void OpenWallTwo(string offerId){
		Debug.Log ("open wall Two with offerID " + offerId);
	}
}
