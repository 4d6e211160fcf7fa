/*
 * On click, sets cDevSpawner's next spawn to the XP coin type.
 */
using UnityEngine;

public class SpawnXP : MonoBehaviour 
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.coinTypeXP;
	}
}
