/*
 * Stores a prize's id, color and trigger flag, and records its rotation once in Start.
 */
using UnityEngine;

public class pOriginalPrizeState : MonoBehaviour {

	public Quaternion originalRotation;
	public int id;
	public int color;
	public bool ignoreTrigger;
	
	// Use this for initialization
	void Start () {
	
		originalRotation = transform.rotation;
	}
}
