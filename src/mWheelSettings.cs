/// <summary>
/// Wheel tuning: daily spin-token regen, token spawn probabilities and win chances.
/// </summary>
public struct mWheelSettings 
{
	public int dailySpinTokenRegen;
	public float spinTokenSpawnProb;
	public float goldenSpinTokenSpawnProb;
	public float winAnythingChance;
	public float winAnythingChanceGolden;
}
