/*
 * On enable, makes a coin kinematic, turns its collider off and attaches a collect effect. Each
 * physics step it then drifts toward x = 0, moves by the shared vertical speed and spins, until it
 * is destroyed five seconds later.
 */
using UnityEngine;

public class CoinFloatAway : MonoBehaviour
{
	float coinFloatSpeedX = 0.025f;
		
	void OnEnable()
	{
		GetComponent<Rigidbody>().isKinematic = true;
		GetComponent<MeshCollider>().enabled = false;
		
		GameObject collectFx = (GameObject)Instantiate(cSpawner.coinRefData.pfx_prizeCollect, transform.position, Quaternion.Euler(0f, 0f, 0f));
		collectFx.transform.parent = transform;
		
		transform.rotation = Quaternion.Euler(90f, 0f, 0f);
		transform.GetChild(0).rotation = Quaternion.identity;
		
		// Coins right of x = 0 drift left; all others drift right.
		if(transform.position.x > 0) 
			coinFloatSpeedX = -coinFloatSpeedX;
			
		Destroy(gameObject, 5.0f);
	}
	
	void FixedUpdate()
	{
		transform.position += new Vector3(coinFloatSpeedX,gSimulation.coinFloatSpeedY,0f);
		transform.Rotate(new Vector3(0f,10.0f,0f));
	}
}
