/// <summary>
/// Values a prize-set dialog shows: prize id, set count and payouts.
/// </summary>
public struct mPrizeSetDialogInfo 
{
	public int prizeId;
	public int setCount;
	public int xp;
	public int coins;
	public int dollars;
}
