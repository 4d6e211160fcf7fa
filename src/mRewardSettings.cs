//krava reward settings
public struct mRewardSettings 
{
	public int ticketsToSpawn;//number of tickets needed to spawn a krava
	public float ticketSpawnProbability; //probability to spawn a krava
	public int maxRewardsPerDay; //maximum number of krava offers per day
	public int maxKiipRewardsPerDay; //maximum number of kiip rewards per day
	public int startingRewardTickets; //number of starting reward tickts given to every player
	/// <summary>
	/// Minutes, not seconds. A value of 60 resets the offer limits hourly.
	/// </summary>
	public int rewardResetMinutes; //number of minutes for the offer limits to reset
	public int freeDailyRewardTickets; //the number of free reward tickets players get daily
}
