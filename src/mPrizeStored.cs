/// <summary>
/// Two counts for a stored prize: the total and how many were consumed.
/// </summary>
public struct mPrizeStored 
{
	public int totalCount;
	public int consumedCount;
}
