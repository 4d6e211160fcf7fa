/*
 * On click, queues a random entry 0–2 of prizeThree as the next spawn.
 */
using UnityEngine;

public class SpawnBoomBox : MonoBehaviour 
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeThree[Random.Range(0,3)];
	}
}
