/*
 * On click, sets cDevSpawner's next spawn to the Comet coin type.
 */
using UnityEngine;

public class SpawnComet : MonoBehaviour 
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.coinTypeComet;
	}
}
