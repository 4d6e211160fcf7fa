/*
 * Pairs a prefab name and tag with a GameObject instance.
 */
using UnityEngine;

public class mTableInstance 
{
	public string prefabName;
	public GameObject instance;
	public string tag;
}
