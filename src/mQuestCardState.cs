//player quest card state data structure
public struct mQuestCardState
{
    public int Id;
	public bool cardLockState;
	public bool cardRevealState;
	/// <summary>
	/// Null in a default struct, so allocate it before writing cell flags.
	/// </summary>
	public bool[] cellsStateList;	
}
