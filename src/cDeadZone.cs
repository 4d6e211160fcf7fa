/*
 * Destroys whatever enters this trigger, first adjusting simulation state by tag: side karma for
 * small coins, the spin-token and prize counts, and the special-coin count.
 */
using UnityEngine;
using bribero;

public class cDeadZone : MonoBehaviour {

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "smallCoin") 
		{
			cBanker.CollectSideKarma();
		}
		else if(other.gameObject.tag == "spinToken") 
		{
			gSimulation.spinTokenCount--;
		}
		else if(other.gameObject.tag == "prize")
		{
			pOriginalPrizeState prize = other.gameObject.GetComponent<pOriginalPrizeState>();
			// A prize already counted returns early.
			if(prize.ignoreTrigger) return;
			prize.ignoreTrigger = true;
			
			gSimulation.tablePrizeCount--;
		}
		

		if (cSpawner.isSpecialCoin(other.gameObject.tag))
		{
			gSimulation.tableSpecialCoinCount--;
		}
		
		Destroy(other.gameObject);

	}
	
}
