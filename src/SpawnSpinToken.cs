/*
 * On click, sets cDevSpawner's next spawn to the spin token.
 */
using UnityEngine;

public class SpawnSpinToken : MonoBehaviour 
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.spinToken;
	}
}
