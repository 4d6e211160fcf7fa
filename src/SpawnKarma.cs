/*
 * On click, sets cDevSpawner's next spawn to the Karma coin type.
 */
using UnityEngine;

public class SpawnKarma : MonoBehaviour 
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.coinTypeKarma;
	}
}
