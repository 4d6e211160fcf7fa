/*
 * On enable, makes a prize kinematic, turns its collider off, attaches a collect effect and
 * restores the rotation stored in pOriginalPrizeState. It then floats and spins by shared speeds
 * each physics step until it is destroyed after five seconds.
 */
using UnityEngine;

public class PrizeFloatAway : MonoBehaviour 
{
	void OnEnable() 
	{
		GetComponent<Rigidbody>().isKinematic = true;
		GetComponent<MeshCollider>().enabled = false;
		
		GameObject collectFx = (GameObject)Instantiate(cSpawner.coinRefData.pfx_prizeCollect, transform.position, Quaternion.Euler(0f, 0f, 0f));
		collectFx.transform.parent = transform;
		
		transform.rotation = GetComponent<pOriginalPrizeState>().originalRotation;
		
		Destroy(gameObject, 5.0f);
	}
	
	void FixedUpdate()
	{
		transform.position += new Vector3(0,gSimulation.prizeFloatSpeed,0);
		transform.Rotate(new Vector3(0,gSimulation.prizeRotSpeed,0));
	}
}
