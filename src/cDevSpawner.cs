/*
 * Spawns the chosen nextSpawn prefab on the table through cSpawner. OnOpen must run first to fetch
 * the inactive references and free unused assets.
 */
using UnityEngine;
using System;
using bribero;

public static class cDevSpawner {
	public static pInactiveReferences coinRefData;
	public static GameObject nextSpawn;

	public static void OnOpen(){
		coinRefData = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
		Resources.UnloadUnusedAssets();
		GC.Collect();
		cLoadingView.Hide();
	}

	public static void OnClose(){
		coinRefData = null;
	}

	public static void RandomSpawn(){
		// Each spawn method does nothing until nextSpawn is set.
		if(nextSpawn == null) return;
		cSpawner.TableSpawn(nextSpawn);
	}

	public static void EdgeSpawn(){
		if(nextSpawn == null) return;
		Vector3 pos = new Vector3();
		pos.y = 2;
		pos.z = 4.8f;
		// x falls between -4.4 and -1.3 along the edge.
		pos.x = -4.4f + UnityEngine.Random.value * 3.1f;
		GameObject newCoin = cSpawner.DoSpawn(nextSpawn,pos,nextSpawn.transform.rotation, false);
		newCoin.rigidbody.freezeRotation = false;
	}

	public static void PrizeSpawn()
	{
		if(nextSpawn == null) return;
		cSpawner.PrizeSpawn(nextSpawn, false, 0,0,0);
	}

	public static void ResetTable()
	{
		foreach(mTableInstance ins in gSimulation.tableItems)
		{
			UnityEngine.Object.Destroy(ins.instance);
		}
		gSimulation.tableItems = new System.Collections.Generic.List<mTableInstance>();
		cSpawner.SpawnDefaultTable();
		
		// Resetting also deletes every saved PlayerPrefs key, not only table state.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.Save();
	}
	
}
