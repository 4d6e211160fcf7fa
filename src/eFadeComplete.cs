/*
 * SelfDestruct destroys the destroyThis object set in the inspector, whichever object that is.
 */
using UnityEngine;

public class eFadeComplete : MonoBehaviour {
	public GameObject destroyThis;
	public void SelfDestruct(){
		Destroy(destroyThis);
	}
}
