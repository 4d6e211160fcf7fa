/// <summary>
/// Research time in seconds, plus two int costs: dollars and instantCost.
/// </summary>
public struct mResearchSpeedup 
{
	public int researchTime; //in seconds
	public int dollars;
	public int instantCost;
}
