/*
 * On click, queues a random entry 0–2 of prizeEight as the next spawn.
 */
using UnityEngine;

public class SpawnCar : MonoBehaviour 
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeEight[Random.Range(0,3)];
	}
}
