/*
 * On click, queues a random entry 0–2 of prizeSeven as the next spawn.
 */
using UnityEngine;

public class SpawnPanda : MonoBehaviour 
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeSeven[Random.Range(0,3)];
	}
}
