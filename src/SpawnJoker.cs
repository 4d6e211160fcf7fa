/*
 * On click, sets cDevSpawner's next spawn to the Joker coin type.
 */
using UnityEngine;

public class SpawnJoker : MonoBehaviour 
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.coinTypeJoker;
	}
}
