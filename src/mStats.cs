/*
 * Plain data holder for session statistics: times, coin and bucks counts, session and offline
 * totals, and a three-int PrizeCount struct.
 */
using UnityEngine;

public class mStats
{
	public float startTime;
	public float lastSessionStart;
	public int coinsBanked;
	public int coinsGuttered;
	public int bonusCoinsBanked;
	public int partyBucks;
	public float netSessionLength;
	public int sessionCount;
	public float netOfflinePeriod;
	public int offlineCount;

	public struct PrizeCount
	{
		public int a;
		public int b;
		public int c;
	}
}
