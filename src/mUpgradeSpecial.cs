//Upgrade Spacials
public struct mUpgradeSpecial
{
	/// <summary>
	/// Two scales here: spawnRate is a float probability, and quality is an integer percent such as
	/// 75.
	/// </summary>
	public float spawnRate;     //probability
    public int quality;	//quality%
	public int unlockLevel;	//Level required to unlock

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
    
    public float value1;
    public float value2;
    public int researchDollars;
}
