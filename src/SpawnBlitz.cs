/*
 * On click, sets cDevSpawner's next spawn to the Blitz coin type.
 */
using UnityEngine;

public class SpawnBlitz : MonoBehaviour 
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.coinTypeBlitz;
	}
}
