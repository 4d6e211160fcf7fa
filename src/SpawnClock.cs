/*
 * On click, queues a random entry 0–2 of prizeSix as the next spawn.
 */
using UnityEngine;

public class SpawnClock : MonoBehaviour 
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeSix[Random.Range(0,3)];
	}
}
