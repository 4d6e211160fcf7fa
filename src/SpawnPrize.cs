/*
 * On click, sets cDevSpawner's next spawn to the Prize coin type.
 */
using UnityEngine;

public class SpawnPrize : MonoBehaviour 
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.coinTypePrize;
	}
}
