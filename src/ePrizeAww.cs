/*
 * Plays the aww sound when a prize-tagged collider enters, except while portal coins are being
 * collected.
 */
using UnityEngine;

public class ePrizeAww : MonoBehaviour 
{
	void OnTriggerEnter(Collider other)
	{
		if(gSimulation.collectPortalCoins)
			return;
			
		if(other.gameObject.tag == "prize")
		{
            cAudio.PlaySound(cAudio.Sound.aww);
		}
	}
}
