//Upgrade Table
public struct mUpgradeTable
{
	public int unlockLevel;
	 
	//research cost (prize, color, count)
	public int prize1;
	public int prize2;
	public int prize3;
	public char prize1Color;
	public char prize2Color;
	public char prize3Color;
	public int prize1Count;
	public int prize2Count;
	public int prize3Count;
	
    /// <summary>
    /// value1 to value3 hold width, x and y. The generic names match the other upgrade types.
    /// </summary>
    public float value1; //table width
    public float value2; //table x pos
    
    //table y pos upgrades as it goes up 
    public float value3;
	
	public int researchDollars;
}
