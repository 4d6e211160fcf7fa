/*
 * On click, queues a random entry 0–2 of prizeFour as the next spawn.
 */
using UnityEngine;

public class SpawnChocolates : MonoBehaviour 
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeFour[Random.Range(0,3)];
	}
}
