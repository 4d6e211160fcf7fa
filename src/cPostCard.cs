/*
 * Holds postcard identifiers 1 to 21, a token payout table, key names for persistence, and static
 * pool, payout-index, table-card and spawn-level state. The shown method bodies are empty or
 * return fixed values. The availability checks return false, the install URL is null, the random
 * pick returns 0, and each coroutine only waits three seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public static class cPostCard
{
	static pPostCardReferences refs;	
	
	// constants.
	public static int
	kPostcard_1         = 1,
	kPostcard_2         = 2,
	kPostcard_3         = 3,
	kPostcard_4         = 4,
	kPostcard_5         = 5,
	kPostcard_6         = 6,
	kPostcard_7         = 7,
	kPostcard_8         = 8,
	kPostcard_9         = 9,	
	kPostcard_10         = 10,
	kPostcard_11         = 11,
	kPostcard_12         = 12,
	kPostcard_13         = 13,
	kPostcard_14         = 14,
	kPostcard_15         = 15,
	kPostcard_16         = 16,
	kPostcard_17        = 17,
	kPostcard_18         = 18,
	kPostcard_19         = 19,
	kPostcard_20         = 20,
	kPostcard_21        = 21;
    
    /// <summary>
    /// Payout amounts by position: the first entry is 5, the next three are 3, and every later
    /// entry is 1.
    /// </summary>
    public static List<int> tokenPayout = new List<int>()
    {
        5,
        3,3,3,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1
    };

	public static List<int> postCardPool = null; 			
	public static int payoutIndex = 0;
	public static int tablePostCardId = 0;
	public static int spawnNextLevel = 0;

	/// <summary>
	/// String keys that match the pool, payout index, table card id and spawn level fields above,
	/// plus kPostCardAddition17to21.
	/// </summary>
	public static string
	kPostCardPool               = "kPostCardPool",
	kPayoutIndex                = "kPayoutIndex",
	kTablePostCardId            = "kTablePostCardId",
	kSpawnNextLevel 			= "kSpawnNextLevel",
    kPostCardAddition17to21     = "kPostCardAddition17to21";

	#region startup
	
	public static void Initialize()
	{
	}
	
	#endregion startup
	
	
	#region wechat install
	
	public static bool IsWeChatAvailable()
	{
		return false;
	}
	
	public static bool IsWeChatMinimumVersion()
	{
		return false;
	}
	
	public static string GetWeChatInstallURL()
	{
		return null;
	}
	
	#endregion wechat install
	
	#region send wechat
	
	public static void SharePostCard()
	{
	}
	
	#endregion send wechat
	
	#region reward player
	
	public static void RewardPlayer()
	{
	}	
	
	/// <summary>
	/// Waits three seconds and then ends without further work.
	/// </summary>
	private static IEnumerator RewardPlayerExec()
	{
		// wait for 3 seconds
		yield return new WaitForSeconds(3);
	}
	
	#endregion reward player    
	
	#region set spawning object
    
    public static void UpdatePostCardObject(GameObject postCardObject)
    {
    }

	private static int GetRandomCardFromPool()
	{
		return 0;
	}
	
	private static void PutBackPostCard()
	{
	}
	
    #endregion set spawning function
    
    
    #region table spawning
    
    public static void SpawnPostCard()
    {
    }
    	
	static void Spawn(GameObject objPrefab)
	{
	}
		
	// delay for 3 seconds 
	private static IEnumerator DoSpawn(GameObject objPrefab)
	{
		// wait for 3 seconds
		yield return new WaitForSeconds(3);
	}
	
	#endregion table spawnings
	

	#region setter getter

	public static void SetPlayerPref()
	{        
	}
	
	public static void LoadPlayerPref()
	{
	}
	
	private static bool isSpawnLevel()
	{
		return false;
	}

	#endregion setter getter
}
