/*
 * On click, queues a random entry 0–2 of prizeTwo as the next spawn.
 */
using UnityEngine;

public class SpawnPuppy : MonoBehaviour 
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeTwo[Random.Range(0,3)];
	}
}
