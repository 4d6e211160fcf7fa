/*
 * Unfreezes the rotation of any prize-tagged rigidbody entering this trigger.
 */
using UnityEngine;

public class eRotationDefreeze : MonoBehaviour 
{
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "prize")
		{
			other.gameObject.rigidbody.freezeRotation = false; 
		}
	}
}
