/*
 * On click, has cDevSpawner run its RandomSpawn at once.
 */
using UnityEngine;

public class SpawnRAND : MonoBehaviour 
{
	public void OnClick()
	{
		cDevSpawner.RandomSpawn();
	}
}
