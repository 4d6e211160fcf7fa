/*
 * On click, sets cDevSpawner's next spawn to the SidePortal coin type.
 */
using UnityEngine;

public class SpawnPortal : MonoBehaviour 
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.coinTypeSidePortal;
	}
}
