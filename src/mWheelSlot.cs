//wheel slot
public struct mWheelSlot 
{
	public int rewardType;
	public int winningId;
	public int winningColor;
	public int quantity;
	public float probability;
	/// <summary>
	/// The struct stores the slot's angle bounds as given and does not check their order.
	/// </summary>
	public float startAngle;
	public float endAngle;
	public int slotId;
}
