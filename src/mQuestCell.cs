//spot Data structure
public struct mQuestCell
{
	/// <summary>
	/// Element of mQuestCard.cellsList. It is copied by value when read from the array.
	/// </summary>
	public int type;
	public int key;
	public int prizeId;
	public int prizeColor;
	public int quantity;
}
