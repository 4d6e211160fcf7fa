//general settings
public struct mGeneralSettings
{
	public int defaultCoins;
	public int defaultDollars;
	public int dropRateLimiter;
	/// <summary>
	/// maxKarma, midKarma and minKarma are separate ints, and nothing in this struct keeps them in
	/// order.
	/// </summary>
	public int maxKarma;
	public int midKarma;
	public int minKarma;
	public int coinsToKarma;
	public int coinsToXP;
	public int specialToXP;
	public int spawnLiveWindowSeconds;
	public int tutorialRewardCoins;
}
