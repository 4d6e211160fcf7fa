//Quest Table data structure
public struct mQuestCard
{
	public int id;
	public int unlockLevel;
	/// <summary>
	/// Null in a default struct, so check it before indexing.
	/// </summary>
	public mQuestCell[] cellsList;
}
