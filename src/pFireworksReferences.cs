/*
 * Three firework objects for the main game and a matching three for quest mode.
 */
using UnityEngine;

public class pFireworksReferences : MonoBehaviour {

	public GameObject purpleFireworks;
	public GameObject redFireworks;
	public GameObject yellowFireworks;

	public GameObject purpleFireworksQuest;
	public GameObject redFireworksQuest;
	public GameObject yellowFireworksQuest;
}
