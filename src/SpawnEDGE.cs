/*
 * On click, has cDevSpawner run its EdgeSpawn at once.
 */
using UnityEngine;

public class SpawnEDGE : MonoBehaviour 
{
	public void OnClick()
	{
		cDevSpawner.EdgeSpawn();
	}
}
