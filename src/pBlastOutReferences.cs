/*
 * Inspector-filled references to blast-out UI objects: the basic coin objects, and for most coin
 * kinds a container paired with its counter object.
 */
using UnityEngine;

public class pBlastOutReferences : MonoBehaviour {

	public GameObject boCoinUpContainer;
	public GameObject boCoin;
	public GameObject boDoubleCoin;
	public GameObject boTripeCoin;
	public GameObject boBonusCoinContainer;
	public GameObject boBonusCoinCounter;
	public GameObject boXPCoinContainer;
	public GameObject boXPCoinCounter;
	public GameObject boKarmaCoinContainer;
	public GameObject boKarmaCoinCounter;
	public GameObject boPrizeCoinContainer;
	public GameObject boPrizeCoinCounter;
	public GameObject boPremiumCoinContainer;
	public GameObject boPremiumCoinCounter;
	public GameObject boBlitzCoinContainer;
	public GameObject boBlitzCoinCounter;
	public GameObject boJokerCoinContainer;
	public GameObject boJokerCoinCounter;
	public GameObject boPortalCoinContainer;
	public GameObject boPortalCoinCounter;
	public GameObject boCometCoinContainer;
	public GameObject boCometCoinCounter;
	public GameObject boSpinTokenContainer;
	public GameObject boSpinTokenCounter;


	// prizes
	public GameObject boPrizeWonContainer;
	public GameObject boPrizeWonCounter;
}
