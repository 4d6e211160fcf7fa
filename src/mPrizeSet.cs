/*
 * Tuning for one prize set: drop chance, unlock cost and goody-bag payouts.
 */
using UnityEngine;

public struct mPrizeSet 
{
	public float dropChance;
	public int unlockCost;
	public int goodyBagCoins;
	public int goodyBagDollars;
	public int goodyBagExp;
}
