/*
 * On click, has cDevSpawner run its PrizeSpawn at once.
 */
using UnityEngine;

public class SpawnDROP : MonoBehaviour 
{
	public void OnClick()
	{
		cDevSpawner.PrizeSpawn();
	}
}
