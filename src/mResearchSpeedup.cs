/// <summary>
/// Declared as mResearchSpeedup in this file. Search by that name.
/// </summary>
public struct mResearchSpeedup 
{
	public int researchTime; //in seconds
	public int dollars;
	public int instantCost;
}
