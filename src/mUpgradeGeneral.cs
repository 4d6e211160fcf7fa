//General Upgrade
public struct mUpgradeGeneral
{
	public int unlockLevel;
	
	//research cost (prize, color, count)
	public int prize1;
	public int prize2;
	public int prize3;
	/// <summary>
	/// Colors are single chars, and each numbered prize pairs with the color and count of the same
	/// number, giving three entries in all.
	/// </summary>
	public char prize1Color;
	public char prize2Color;
	public char prize3Color;
	public int prize1Count;
	public int prize2Count;
	public int prize3Count;

    public float value1;    
    public float value2;
    public int researchDollars;
}
