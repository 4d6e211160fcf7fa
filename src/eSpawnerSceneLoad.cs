/*
 * On Awake, opens the spawner scene through cDevSpawner.OnOpen.
 */
using UnityEngine;

public class eSpawnerSceneLoad : MonoBehaviour 
{

	void Awake()
	{
		cDevSpawner.OnOpen();
	}

}
