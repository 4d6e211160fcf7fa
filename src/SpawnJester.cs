/*
 * On click, queues a random entry 0–2 of prizeTen as the next spawn.
 */
using UnityEngine;

public class SpawnJester : MonoBehaviour 
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeTen[Random.Range(0,3)];
	}
}
