/*
 * Logs the attached rigidbody's velocity on every physics step.
 */
using UnityEngine;

public class TestRigid : MonoBehaviour {

	void FixedUpdate () {
	
		Debug.Log(rigidbody.velocity.ToString());
	}
}
