/*
 * On click, queues a random entry 0–2 of prizeNine as the next spawn.
 */
using UnityEngine;

public class SpawnMonkey : MonoBehaviour 
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeNine[Random.Range(0,3)];
	}
}
