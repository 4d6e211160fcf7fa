/*
 * On click, sets cDevSpawner's next spawn to the Premium coin type.
 */
using UnityEngine;

public class SpawnDollar : MonoBehaviour 
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.coinTypePremium;
	}
}
