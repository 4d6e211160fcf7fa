/*
 * On click, logs a message and has cSpawner morph-spawn the magnet coin type.
 */
using UnityEngine;

public class SpawnMagnet : MonoBehaviour 
{
	public void OnClick()
	{
		Debug.Log("Morphing magnet...");
		cSpawner.MorphSpawn(cDevSpawner.coinRefData.coinTypeMagnet, false, true);
	}
}
