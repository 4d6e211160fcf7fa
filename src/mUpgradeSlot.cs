using System;

//player slots
public struct mUpgradeSlot
{
	public DateTime researchStartTime; //time when research has started
	/// <summary>
	/// none is 0, so a new slot starts as none. researchStartTime defaults to DateTime.MinValue.
	/// </summary>
	public SlotState slotState; //current state of the slot
	//slot states
	public enum SlotState{none, researching, maxed}
}
