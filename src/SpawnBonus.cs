/*
 * On click, sets cDevSpawner's next spawn to the Bonus coin type.
 */
using UnityEngine;

public class SpawnBonus : MonoBehaviour 
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.coinTypeBonus;
	}
}
