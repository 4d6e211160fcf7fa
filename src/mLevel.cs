/// <summary>
/// Per-level tuning: experience, spawn timing, and coin regeneration rates and cap.
/// </summary>
public struct mLevel
{
	public int exp;
	public float specialSpawnProbability;
	public int prizeSpawnWindowSeconds;
	public int coinRegenOnline;
	public int coinRegenOffline;
	public int coinRegenLimit;
}
