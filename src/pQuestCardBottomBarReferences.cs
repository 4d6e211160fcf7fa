/*
 * Two labels on the quest card bottom bar, for bonus coins and party bucks.
 */
using UnityEngine;

public class pQuestCardBottomBarReferences : MonoBehaviour {

	public UILabel currentBonusCoins;
	public UILabel currentPartyBucks;
}
