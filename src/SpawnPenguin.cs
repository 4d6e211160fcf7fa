/*
 * On click, queues a random entry 0–2 of prizeFive as the next spawn.
 */
using UnityEngine;

public class SpawnPenguin : MonoBehaviour 
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeFive[Random.Range(0,3)];
	}
}
