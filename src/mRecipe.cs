public struct mRecipe 
{
	public int prize1; //prize1 index for the prize array
	public int prize2; //prize2 index for the prize array
	public int prize3; //prize3 index for the prize array
	/// <summary>
	/// Counts pair by number with prize1 to prize3.
	/// </summary>
	public int prize1Count;
	public int prize2Count;
	public int prize3Count;
}
