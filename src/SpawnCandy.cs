/*
 * On click, queues a random entry 0–2 of prizeOne as the next spawn.
 */
using UnityEngine;

public class SpawnCandy : MonoBehaviour 
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeOne[Random.Range(0,3)];
	}
}
