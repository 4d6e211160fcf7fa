/*
 * Holds the game's economy data as static tables that the whole process shares: settings objects,
 * plus dictionaries keyed by string id or by int number. Every field is created empty when the
 * type is first used, so readers see empty collections instead of null until something fills them.
 * The fields are public and not readonly, so other code can fill the tables in place or replace
 * them outright. Lookups made before the tables are filled find nothing.
 */
using System.Collections.Generic;

public static class gEconomy
{
	public static mGeneralSettings						generalSettings			= new mGeneralSettings		();
	public static Dictionary<string, mUpgradeSpecial>	upgradesSpecial			= new Dictionary<string, mUpgradeSpecial	>();
	public static Dictionary<string, mUpgradeTable>		upgradesTable			= new Dictionary<string, mUpgradeTable		>();
	public static Dictionary<string, mUpgradeGeneral>	upgradesGeneral         = new Dictionary<string, mUpgradeGeneral    >();
	public static Dictionary<string, mProduct>			products				= new Dictionary<string, mProduct           >(); 
	public static mWheelSettings   	 					wheelSettings			= new mWheelSettings				();
	/// <summary>
	/// Standard and mega wheel slots are kept in two separate int-keyed tables, so a slot number
	/// can appear in both with different contents.
	/// </summary>
	public static Dictionary<int, mWheelSlot>  			standardWheelSlots 		= new Dictionary<int, mWheelSlot			>();
	public static Dictionary<int, mWheelSlot>			megaWheelSlots			= new Dictionary<int, mWheelSlot			>();
	/// <summary>
	/// Reading the Dictionary indexer with a key that was never added throws KeyNotFoundException,
	/// so TryGetValue is the way to read a level or speedup that may not be loaded.
	/// </summary>
	public static Dictionary<int, mLevel>				levels					= new Dictionary<int, mLevel				>();
	public static Dictionary<int, mResearchSpeedup>		researchSpeedups		= new Dictionary<int, mResearchSpeedup		>();
	public static Dictionary<string, mPrizeSet>         prizeSets               = new Dictionary<string, mPrizeSet          >();
    public static mRewardSettings                       rewardSettings          = new mRewardSettings                       ();
    public static Dictionary<string, mReward>           rewards                 = new Dictionary<string, mReward            >();
    public static Dictionary<int, mQuestCard>           questCardsList            = new Dictionary<int, mQuestCard            >();
}
