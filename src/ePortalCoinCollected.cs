/*
 * Collects small coins that enter the portal trigger while gSimulation.collectPortalCoins is set.
 * The drop-position ratio is snapped to 0 or 1, the coin goes to cBanker, a firework plays at the
 * coin, and the coin is destroyed.
 */
using UnityEngine;

//*************************************************************************************************
//eoPortalCoinCollected.cs
//Written: May x, 2013
//This is the event handler for when a coin enters the Portal.
//*************************************************************************************************
public class ePortalCoinCollected : MonoBehaviour 
{	
	//=============================
	//OnTriggerEnter
	//=============================
	protected void OnTriggerEnter(Collider other)
	{
		if(other.gameObject==null)return;
		
		Vector3 closestPoint = collider.ClosestPointOnBounds(other.transform.position);
		// Same edge ratio as the main collector, 1 at the minimum-x edge and 0 at the maximum-x
		// edge.
		float percentage = (1f- ((closestPoint.x-collider.bounds.min.x)/collider.bounds.size.x));
		
		if(gSimulation.collectPortalCoins)
		{
			// Only the sides count here: 0.7 becomes 1, while 0.5 itself becomes 0.
			if (percentage>0.5f)
				percentage = 1f;
			else 
				percentage = 0f;
			
			// Only coins tagged smallCoin with a world z below 5 are taken; any other object
			// entering the portal is left untouched.
			if (other.gameObject.transform.position.z<5f && other.gameObject.tag == "smallCoin")
			{
				cBanker.CollectCoin(percentage);
				cTable.PlayPortalFireWork(other.gameObject.transform.localPosition);
				Destroy(other.gameObject);
			}
		}
	}
}
