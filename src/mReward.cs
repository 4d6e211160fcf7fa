/// <summary>
/// A quantity paired with its probability.
/// </summary>
public struct mReward
{
	public int quantity;
	public float probability;
}
