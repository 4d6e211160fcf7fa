/*
 * Holds the static rules that read and change the player's progress: XP and levels, the limiter
 * and regen timers, coin and power-up values looked up by upgrade level, prize counts, currency
 * and a few flags. Every method works on shared state in gPlayer.data, gPlayer.dataExt and
 * gSimulation. Tuning is read from gEconomy tables whose keys are built as "<id>_<level>". The XP
 * adders call CheckLevelUp after adding. The power-up lookups pick one of three row values by
 * karma tier: value1 at maxKarma or more, value2 at midKarma or more, and value3 below that.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using bribero;
using System.Runtime.CompilerServices;

public static class cData
{
	/// <summary>
	/// Returns false in tutorial mode without adding XP. Otherwise XP is added only when more than
	/// xpMuteTime seconds have passed since xpMuteStamp. The level check runs either way, so the
	/// result is true whenever a level was gained.
	/// </summary>
	public static bool AddBasicCoinCollectXP()
	{
		if (gPlayer.data.inTutorialMode) return false;
		int xpToAdd = gEconomy.generalSettings.coinsToXP;
		if (Time.time - gSimulation.xpMuteStamp > gSimulation.xpMuteTime)
			gPlayer.data.xp += xpToAdd;	
		return CheckLevelUp();
	}

	/// <summary>
	/// Same flow as the coin version, with the amount taken from specialToXP.
	/// </summary>
	public static bool AddSpecialCollectionXP()
	{
		if (gPlayer.data.inTutorialMode) return false;
		int xpToAdd = gEconomy.generalSettings.specialToXP;
		if (Time.time - gSimulation.xpMuteStamp > gSimulation.xpMuteTime)
			gPlayer.data.xp += xpToAdd;	
		return CheckLevelUp();
	}
	
	/// <summary>
	/// Same tutorial and mute rules as the other collect methods, but the amount comes from the
	/// caller.
	/// </summary>
	public static bool AddXPCoinCollectXP(int xpToAdd)
	{
		if (gPlayer.data.inTutorialMode) return false;
		if (Time.time - gSimulation.xpMuteStamp > gSimulation.xpMuteTime)
			gPlayer.data.xp += xpToAdd;
		return CheckLevelUp();
	}

	/// <summary>
	/// Skips both the tutorial check and the mute window, so reward XP is added in every case.
	/// </summary>
	public static bool AddRewardXP(int xpToAdd)
	{
		gPlayer.data.xp += xpToAdd;		
		return CheckLevelUp();
	}

	/// <summary>
	/// Levels up at most one step per call, and only when XP is strictly above the next level's
	/// exp. With a threshold of 200, exactly 200 XP stays at the current level, and XP past two
	/// thresholds needs two calls. Returning false at kSizeMaxLevel keeps levels[level + 1] from
	/// being read there.
	/// </summary>
	public static bool CheckLevelUp()
	{
		if (gPlayer.data.level == gConstants.kSizeMaxLevel) return false;
		float xp = gEconomy.levels[gPlayer.data.level + 1].exp;
		if(gPlayer.data.xp > xp)
		{
			gPlayer.data.level++;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Gives the fraction of the way from this level's exp to the next level's exp, floored at
	/// 0.05. With thresholds 100 and 200, 150 XP gives 0.5, and 102 XP gives 0.02, which is raised
	/// to 0.05. At the max level it returns 1.
	/// </summary>
	public static float GetXPProgress()
	{
		if(gPlayer.data.level == gConstants.kSizeMaxLevel)
			return 1f;
		float minXP = gEconomy.levels[gPlayer.data.level].exp;
		float maxXP;
		if(gPlayer.data.level != gConstants.kSizeMaxLevel)
			maxXP = gEconomy.levels[gPlayer.data.level + 1].exp;
		else
			maxXP = gPlayer.data.xp + (gEconomy.levels[gPlayer.data.level].exp - gEconomy.levels[gPlayer.data.level - 1].exp);
		float progress = (gPlayer.data.xp - minXP) / (maxXP - minXP);
		return Mathf.Max(0.05f,progress);
	}

	/// <summary>
	/// Spends one limiter charge and starts the waiting phase from now.
	/// </summary>
	public static void DecLimiter()
	{
		// Calling this while filling also puts the limiter back into waiting and restarts the wait
		// from now.
		gSimulation.limiterMode = gConstants.kLimiterModeWaiting;
		gSimulation.limiterWaitingStartStamp = Time.time;
		gSimulation.limiterCount--;
	}

	/// <summary>
	/// The waiting mode lasts limiterWaitTime, then the filling mode adds one charge per
	/// limiterFillInterval until the count reaches 5 and the idle mode is set. Returns true on each
	/// refill.
	/// </summary>
	public static bool UpdateLimiter()
	{
		bool ret = false;
		// Each call makes at most one change. Leaving the wait only switches the mode, so the
		// first refill happens on a later call.
		if(gSimulation.limiterMode == gConstants.kLimiterModeWaiting)
		{
			float stamp = Time.time;
			float dif = stamp - gSimulation.limiterWaitingStartStamp;
			if(dif > gSimulation.limiterWaitTime)
			{
				gSimulation.limiterMode = gConstants.kLimiterModeFilling;
			}
		}
		else if(gSimulation.limiterMode == gConstants.kLimiterModeFilling)
		{		
			float stamp = Time.time;
			// The first refill in the filling mode is measured from the previous fill stamp, not from
			// the end of the wait, so it can come right away.
			float dif = stamp - gSimulation.limiterLastFillStamp;
			if(dif > gSimulation.limiterFillInterval)
			{
				gSimulation.limiterCount++;
				gSimulation.limiterLastFillStamp = stamp;
				ret = true;
				if(gSimulation.limiterCount == 5)
				{
					// Idle is neither waiting nor filling, so later calls return false until
					// DecLimiter starts a new wait.
					gSimulation.limiterMode = gConstants.kLimiterModeIdle;
				}
			}
		}
		return ret;
	}

	/// <summary>
	/// Counts regenTimer down by one once more than a second has passed, then moves the stamp to
	/// now, so a long gap still costs only one step. The tick that would make the timer -1 reloads
	/// the online regen rate instead. With a rate of 10 the returned values run 10, 9, ... 0, 10.
	/// </summary>
	public static int DecRegenTimer()
	{
		float stamp = Time.time;
		float dif = stamp - gSimulation.regenTimerLastUpdateStamp;
		if(dif > 1f)
		{
			gSimulation.regenTimer--;
			gSimulation.regenTimerLastUpdateStamp = stamp;
			if(gSimulation.regenTimer == -1)
			{
				gSimulation.regenTimer = cData.GetOnlineRegenRate();
				gSimulation.regenTimerLastUpdateStamp = stamp;
			}
		}
		return gSimulation.regenTimer;
	}

	/// <summary>
	/// Each coin getter builds a key from the coin type and the player's level for that coin, so a
	/// type of 3 at level 2 reads row "3_2". It returns value1 from upgradesSpecial, and the int
	/// casts drop any fraction.
	/// </summary>
	public static int GetCoinsForBonusCoin()
	{
		string key = gConstants.kCoinTypeBonus + "_" + gPlayer.data.levelBonusCoin;
		int coins = (int)gEconomy.upgradesSpecial[key].value1;
		return coins;
	}

	public static int GetLevelForBonusCoin()
	{
		return gPlayer.data.levelBonusCoin;
	}

	public static int GetXPForXPCoin()
	{
		string key = gConstants.kCoinTypeXP + "_" + gPlayer.data.levelXPCoin;
		int xp = (int)gEconomy.upgradesSpecial[key].value1;
		return xp;
	}

	public static float GetKarmaForKarmaCoin()
	{
		string key = gConstants.kCoinTypeKarma + "_" + gPlayer.data.levelKarmaCoin;
		// value1 is scaled by 100, so a row value of 0.25 gives 25 karma.
		float karma = gEconomy.upgradesSpecial[key].value1 * 100f;
		return karma;
	}

	public static int GetDollarsForPremiumCoin()
	{
		string key = gConstants.kCoinTypePremium + "_" + gPlayer.data.levelPremiumCoin;
		int dollars = (int)gEconomy.upgradesSpecial[key].value1;
		return dollars;
	}
	
	public static int GetCoinsForBlitzCoin()
	{
		string key = gConstants.kCoinTypeBlitz + "_" + gPlayer.data.levelCoinBlitz;
		int coins = (int)gEconomy.upgradesSpecial[key].value1;
		return coins;
	}
	
	public static float GetTimeForPortalCoin()
	{
		string key = gConstants.kCoinTypeSidePortal + "_" + gPlayer.data.levelSidePortalCoin;
		// Returned as the raw float, with no int cast.
		float time = gEconomy.upgradesSpecial[key].value1;
		return time;
	}
	
	public static int GetCoinsForMagnetCoin()
	{
		string key = gConstants.kCoinTypeMagnet + "_" + gPlayer.data.levelMagnetCoin;
		int coins = (int)gEconomy.upgradesSpecial[key].value1;
		return coins;
	}
	
	public static float GetPushForMegaDozer(float karma)
	{
		// The karma tier is 1 below midKarma, 2 from midKarma and 3 from maxKarma. With
		// dozerMaxPos 5, megaKarmaLevelUnit 0.5, megaUpgradeUnit 0.2, tier 2 and upgrade level 3,
		// the push is 5 + 1 + 0.6 = 6.6.
		int levelForKarma = 1;
		if(karma >= gEconomy.generalSettings.maxKarma)
		{
			levelForKarma = 3;
		}
		else if(karma >= gEconomy.generalSettings.midKarma)
		{
			levelForKarma = 2;
		}
		float push = gSimulation.dozerMaxPos + 
					levelForKarma * gSimulation.megaKarmaLevelUnit + 
					(gPlayer.data.levelPowerupMegaDozer) * gSimulation.megaUpgradeUnit;
		return push;
	}

	public static float GetQuakeDuration()
	{
		string key = gConstants.kPowerUpCoinQuake + "_" + gPlayer.data.levelPowerupCoinQuake;
		// A pending shield rumble reads the fixed kShieldRumbleQuakeLevel row instead of the
		// player's upgrade level. Clearing cTable.isShieldRumble limits the override to this one
		// lookup.
		if(cTable.isShieldRumble)
		{
			key = gConstants.kPowerUpCoinQuake + "_" + gConstants.kShieldRumbleQuakeLevel;
			cTable.isShieldRumble = false;
		}
		float timer = gEconomy.upgradesTable[key].value3;
		if(gPlayer.data.karma >= gEconomy.generalSettings.maxKarma)
		{
			timer = gEconomy.upgradesTable[key].value1;
		}
		else if(gPlayer.data.karma >= gEconomy.generalSettings.midKarma)
		{
			timer = gEconomy.upgradesTable[key].value2;
		}
		// The chosen row value is doubled, so a value of 3 gives a duration of 6.
		return timer*2f;
	}

	/// <summary>
	/// Uses the same karma-tier pick as the quake duration, without the rumble override or the
	/// doubling.
	/// </summary>
	public static float GetTimeForCoinShield()
	{
		string key = gConstants.kPowerUpCoinCage + "_" + gPlayer.data.levelPowerupCoinCage;
		float timer = gEconomy.upgradesTable[key].value3;
		if(gPlayer.data.karma >= gEconomy.generalSettings.maxKarma)
		{
			timer = gEconomy.upgradesTable[key].value1;
		}
		else if(gPlayer.data.karma >= gEconomy.generalSettings.midKarma)
		{
			timer = gEconomy.upgradesTable[key].value2;
		}
		return timer;
	}

	public static int GetBallsForCoinCannon()
	{
		string key = gConstants.kPowerUpCoinCannon + "_" + gPlayer.data.levelPowerupCoinCannon;
		// Each tier's value is truncated to a whole ball count.
		int balls = (int)gEconomy.upgradesTable[key].value3;
		if(gPlayer.data.karma >= gEconomy.generalSettings.maxKarma)
		{
			balls = (int)gEconomy.upgradesTable[key].value1;
		}
		else if(gPlayer.data.karma >= gEconomy.generalSettings.midKarma)
		{
			balls = (int)gEconomy.upgradesTable[key].value2;
		}
		return balls;
	}

	/// Tornado

	public static mTornado GetTornadoInfo()
	{
		// The karma offset moves the lookup up to two entries past the player's tornado upgrade
		// level. The list is read at level + offset - 1, so level 1 below midKarma reads entry 0,
		// and level 2 at maxKarma reads entry 3.
		int offset = 0;
		if(gPlayer.data.karma >= gEconomy.generalSettings.maxKarma)
		{
			offset = 2;
		}
		else if (gPlayer.data.karma >= gEconomy.generalSettings.midKarma && gPlayer.data.karma < gEconomy.generalSettings.maxKarma)
		{
			offset = 1;
		}

		// Runs before every read of tornadoList.
		gTornadoSettings.initialize();
		return gTornadoSettings.tornadoList[gPlayer.dataExt.levelPowerupTornado + offset - 1];
	}


	public static int GetLevelForCometCoin()
	{
		return gPlayer.data.levelCometCoin;
	}

	public static mRecipe GetRecipeForCoinUpgrade(int coinId,int level)
	{
		// A request for level 10 is read as level 9, so it returns the level 9 recipe. The three
		// recipe getters share this rule and differ only in the table they read: upgradesSpecial
		// here, upgradesTable for karma upgrades and upgradesGeneral for special upgrades.
		if(level == 10) level = 9;
		string key =  coinId + "_" + level;
		mRecipe recipe = new mRecipe();
		recipe.prize1 = gEconomy.upgradesSpecial[key].prize1;
		recipe.prize1Count = gEconomy.upgradesSpecial[key].prize1Count;
		recipe.prize2 = gEconomy.upgradesSpecial[key].prize2;
		recipe.prize2Count = gEconomy.upgradesSpecial[key].prize2Count;
		recipe.prize3 = gEconomy.upgradesSpecial[key].prize3;
		recipe.prize3Count = gEconomy.upgradesSpecial[key].prize3Count;			
		return recipe;
	}
	
	public static mRecipe GetRecipeForKarmaUpgrade(int coinId,int level)
	{
		if(level == 10) level = 9;
		string key =  coinId + "_" + level;
		mRecipe recipe = new mRecipe();
		recipe.prize1 = gEconomy.upgradesTable[key].prize1;
		recipe.prize1Count = gEconomy.upgradesTable[key].prize1Count;
		recipe.prize2 = gEconomy.upgradesTable[key].prize2;
		recipe.prize2Count = gEconomy.upgradesTable[key].prize2Count;
		recipe.prize3 = gEconomy.upgradesTable[key].prize3;
		recipe.prize3Count = gEconomy.upgradesTable[key].prize3Count;			
		return recipe;
	}
	
	public static mRecipe GetRecipeForSpecialUpgrade(int coinId,int level)
	{
		if(level == 10) level = 9;
		string key =  coinId + "_" + level;
		mRecipe recipe = new mRecipe();
		recipe.prize1 = gEconomy.upgradesGeneral[key].prize1;
		recipe.prize1Count = gEconomy.upgradesGeneral[key].prize1Count;
		recipe.prize2 = gEconomy.upgradesGeneral[key].prize2;
		recipe.prize2Count = gEconomy.upgradesGeneral[key].prize2Count;
		recipe.prize3 = gEconomy.upgradesGeneral[key].prize3;
		recipe.prize3Count = gEconomy.upgradesGeneral[key].prize3Count;			
		return recipe;
	}
	
	public static int GetUnconsumedPrizeCount(int prizeId,int colorIx)
	{
		int count = 0;
		mPrizeStored prizeStored = new mPrizeStored();
		// prizeId 1 to 10 picks the matching prize array, and colorIx selects the entry in it. Any
		// other id leaves the freshly constructed mPrizeStored in place, and its totalCount is
		// returned.
		switch(prizeId)
		{
		case 1:
			prizeStored = gPlayer.data.prize1[colorIx];
			break;
		case 2:
			prizeStored = gPlayer.data.prize2[colorIx];
			break;
		case 3:
			prizeStored = gPlayer.data.prize3[colorIx];
			break;
		case 4:
			prizeStored = gPlayer.data.prize4[colorIx];
			break;
		case 5:
			prizeStored = gPlayer.data.prize5[colorIx];
			break;
		case 6:
			prizeStored = gPlayer.data.prize6[colorIx];
			break;
		case 7:
			prizeStored = gPlayer.data.prize7[colorIx];
			break;
		case 8:
			prizeStored = gPlayer.data.prize8[colorIx];
			break;
		case 9:
			prizeStored = gPlayer.data.prize9[colorIx];
			break;
		case 10:
			prizeStored = gPlayer.data.prize10[colorIx];
			break;
		default:
			break;
		}
		return prizeStored.totalCount;
	}
	public static void ConsumePrize(int prizeId,int colorIx,int count)
	{
		// Subtracts and clamps at zero, so consuming 5 from a total of 3 leaves 0 rather than -2.
		// Prize ids outside 1 to 10 change nothing.
		switch(prizeId)
		{
		case 1:
			gPlayer.data.prize1[colorIx].totalCount -= count;
			if(gPlayer.data.prize1[colorIx].totalCount < 0) 
				gPlayer.data.prize1[colorIx].totalCount = 0;
			break;
		case 2:
			gPlayer.data.prize2[colorIx].totalCount -= count;
			if(gPlayer.data.prize2[colorIx].totalCount < 0) 
				gPlayer.data.prize2[colorIx].totalCount = 0;
			break;
		case 3:
			gPlayer.data.prize3[colorIx].totalCount -= count;
			if(gPlayer.data.prize3[colorIx].totalCount < 0) 
				gPlayer.data.prize3[colorIx].totalCount = 0;
			break;
		case 4:
			gPlayer.data.prize4[colorIx].totalCount -= count;
			if(gPlayer.data.prize4[colorIx].totalCount < 0) 
				gPlayer.data.prize4[colorIx].totalCount = 0;
			break;
		case 5:
			gPlayer.data.prize5[colorIx].totalCount -= count;
			if(gPlayer.data.prize5[colorIx].totalCount < 0) 
				gPlayer.data.prize5[colorIx].totalCount = 0;
			break;
		case 6:
			gPlayer.data.prize6[colorIx].totalCount -= count;
			if(gPlayer.data.prize6[colorIx].totalCount < 0) 
				gPlayer.data.prize6[colorIx].totalCount = 0;
			break;
		case 7:
			gPlayer.data.prize7[colorIx].totalCount -= count;
			if(gPlayer.data.prize7[colorIx].totalCount < 0) 
				gPlayer.data.prize7[colorIx].totalCount = 0;
			break;
		case 8:
			gPlayer.data.prize8[colorIx].totalCount -= count;
			if(gPlayer.data.prize8[colorIx].totalCount < 0) 
				gPlayer.data.prize8[colorIx].totalCount = 0;
			break;
		case 9:
			gPlayer.data.prize9[colorIx].totalCount -= count;
			if(gPlayer.data.prize9[colorIx].totalCount < 0) 
				gPlayer.data.prize9[colorIx].totalCount = 0;
			break;
		case 10:
			gPlayer.data.prize10[colorIx].totalCount -= count;
			if(gPlayer.data.prize10[colorIx].totalCount < 0) 
				gPlayer.data.prize10[colorIx].totalCount = 0;
			break;
		default:
			break;
		}
	}
	public static void AddPrize(int prizeId,int colorIx)
	{
		// Adds exactly one item of the given prize and color. Ids outside 1 to 10 are ignored.
		switch(prizeId)
		{
		case 1:
			gPlayer.data.prize1[colorIx].totalCount++;
			break;
		case 2:
			gPlayer.data.prize2[colorIx].totalCount++;
			break;
		case 3:
			gPlayer.data.prize3[colorIx].totalCount++;
			break;
		case 4:
			gPlayer.data.prize4[colorIx].totalCount++;
			break;
		case 5:
			gPlayer.data.prize5[colorIx].totalCount++;
			break;
		case 6:
			gPlayer.data.prize6[colorIx].totalCount++;
			break;
		case 7:
			gPlayer.data.prize7[colorIx].totalCount++;
			break;
		case 8:
			gPlayer.data.prize8[colorIx].totalCount++;
			break;
		case 9:
			gPlayer.data.prize9[colorIx].totalCount++;
			break;
		case 10:
			gPlayer.data.prize10[colorIx].totalCount++;
			break;
		default:
			break;
		}
	}

	public static List<int> GetPrizeIdsForPrizeCoin()
	{
		List<int> ret = new List<int>();
		
		string key = gConstants.kCoinTypePrize + "_" + gPlayer.data.levelPrizeCoin;
		// value1 is the highest prize id and value2 is the number of draws.
		int prizeMaxRange = (int)gEconomy.upgradesSpecial[key].value1;
		int prizeCount = (int)gEconomy.upgradesSpecial[key].value2;
		for(int i = 0;i < prizeCount;++i)
		{
			// Random.Range with ints excludes its upper bound, so the + 1 makes the max reachable:
			// a value1 of 4 yields ids 1 to 4. Draws are independent, so ids can repeat.
			ret.Add(UnityEngine.Random.Range(1, prizeMaxRange + 1));
		}
		return ret;
	}

	public static List<int> GetCoinIdsForJokerCoin()
	{
		List<int> ret = new List<int>();
		
		// Returns four coin ids: two random picks from the eligible table ids, then two
		// kCoinTypeXP entries. A table id is eligible when any of its upgradesSpecial rows has a
		// quality at or below value1 of the player's Joker row.
		string key = gConstants.kCoinTypeJoker + "_" + gPlayer.data.levelJokerCoin;
		int maxQuality = (int)gEconomy.upgradesSpecial[key].value1;
		int alternativeCount = 2;  //amount of additional alternative coins
		List<int> alternativeCoins = new List<int>();  //alternative coins to select from as list
		foreach(KeyValuePair<string,mUpgradeSpecial> pair in gEconomy.upgradesSpecial)
		{
			// The table id is the part of the key before its "_level".
			int tableId = int.Parse(pair.Key.Split('_')[0]);
			// Each table id is added once, on the first of its rows whose quality passes.
			if(!alternativeCoins.Contains(tableId))
			{
				if(pair.Value.quality <= maxQuality)
				{
					alternativeCoins.Add(tableId);
				}
			}
		}
		int alternativeRange = alternativeCoins.Count;
		// Picks are made with replacement, so both alternatives can be the same coin.
		for(int i = 0;i < alternativeCount;i++)
		{
			int randNo = UnityEngine.Random.Range(0,alternativeRange);
			ret.Add(alternativeCoins[randNo]);
		}

		//Add compulsory coins
		ret.Add(gConstants.kCoinTypeXP);
		ret.Add(gConstants.kCoinTypeXP);
		return ret;
	}

	public static int GetOnlineRegenRate()
	{
		return gSimulation.fixedOnlineRegenRate;
	}
	
	public static int GetOfflineRegenRate()
	{
		// Offline regen seconds are the level's base coinRegenOffline plus value2 of the
		// regen-time upgrade row for the player's upgrade level.
		int baseSecs = (int)gEconomy.levels[gPlayer.data.level].coinRegenOffline;

		Debug.Log("regen seconds = " + baseSecs);

		string key = gConstants.kUpgradeGeneralCoinRegenTime + "_" + gPlayer.data.levelCoinRegenTime;
		int addSecs = (int)gEconomy.upgradesGeneral[key].value2;
		Debug.Log("regen seconds = " + baseSecs + addSecs);

		return baseSecs + addSecs;
	}

	public static int GetRegenMax()
	{
		// The regen cap adds value1 of the regen-total upgrade row to the level's coinRegenLimit,
		// so a limit of 50 with an upgrade value of 10 gives 60.
		int baseMax = (int)gEconomy.levels[gPlayer.data.level].coinRegenLimit;

		string key = gConstants.kUpgradeGeneralCoinRegenTotal + "_" + gPlayer.data.levelCoinRegenTotal;		
		int addMax = (int)gEconomy.upgradesGeneral[key].value1;

		return baseMax + addMax;
	}

	public static int GetXPToNextLevel()
	{
		// Returns 0 at the max level. It also returns 0 when XP equals the next threshold, where
		// CheckLevelUp has not yet levelled up.
		if (gPlayer.data.level == gConstants.kSizeMaxLevel) return 0;
		
		return gEconomy.levels[gPlayer.data.level + 1].exp - gPlayer.data.xp;
	}

	public static int AddSpinTokens(int tokens)
	{
		gPlayer.data.spinTokens += tokens;
		return gPlayer.data.spinTokens;
	}
	public static int AddCoins(int coins)
	{
		gPlayer.data.coins += coins;
		return gPlayer.data.coins;
	}
	public static void AddCoinScore(int coinScore)
	{
		// Scores are ignored during the tutorial and once the total reaches 2,000,000,000.
		if(gPlayer.data.inTutorialMode || gPlayer.dataExt.coinScore >= 2000000000)
			return;
		gPlayer.dataExt.coinScore += coinScore;
		// The kCoinThrone achievement flips from locked to unlocked the first time the total is
		// 10000 or more. Nothing here locks it again.
		if(gPlayer.dataExt.achievements[gConstants.kCoinThrone] == gConstants.kAchievementLocked && gPlayer.dataExt.coinScore >= 10000) //set collector's achievement
			gPlayer.dataExt.achievements[gConstants.kCoinThrone] = gConstants.kAchievementUnLocked;
	}
	public static int SubCoins(int coins)
	{
		// The subtraction has no floor, so any balance check must happen before the call.
		gPlayer.data.coins -= coins;
		return gPlayer.data.coins;
	}

	public static int AddDollars(int dollars)
	{
		gPlayer.data.dollars += dollars;
		// Refreshes the HUD counter right after the change so the display matches the new balance.
		cHud.UpdatePartyBucksCount();
		return gPlayer.data.dollars;
	}
	
	public static float AddKarma(float karma)
	{
		// In tutorial mode karma is added only when the current dialog allows it. Otherwise the
		// unchanged total is returned.
		if(gPlayer.data.inTutorialMode &&  !cTutorial.currentDialog.allowKarma)
			return gPlayer.data.karma;
		gPlayer.data.karma += karma;
		return gPlayer.data.karma;
	}
	
	public static void AddPotions(int amount)
	{
		gPlayer.dataExt.instantKarmaCount += amount;
	}

	public static void SubPotions(int amount)
	{
		gPlayer.dataExt.instantKarmaCount -= amount;
	}

	public static int GetTableCoinsCount()
	{
		int ret = 0;
		foreach(mTableInstance ins in gSimulation.tableItems)
		{
			// Unity's overloaded null check treats destroyed objects as null, so entries whose
			// GameObject was destroyed drop out of the count.
			if(ins.instance != null)
			{
				ret++;
			}
		}
		return ret;
	}

	public static List<GameObject> getTablePrizesList()
	{
		List<GameObject> tablePrizes = new List<GameObject>();

		foreach(mTableInstance ins in gSimulation.tableItems)
		{
			// Keeps only live entries tagged "prize" and logs each one's prefab name.
			if(ins.instance != null && ins.instance.tag == "prize")
			{
				tablePrizes.Add(ins.instance);
				Debug.Log("prize found. prize tag " + ins.prefabName);
			}
		}
		return tablePrizes;
	}


	public static bool isCardRevealed(int cardId)
	{
		// Card ids 1 to 4 map to questCards indices 0 to 3. Any other id reports not revealed.
		if(cardId <= 4 && cardId >= 1)
			if(gPlayer.dataExt.questCards[cardId - 1].cardRevealState)
				return true;

		return false;
	}

	public static bool HasEnoughBonusCoins(int quantity)
	{	
		if(gPlayer.dataExt.bonusCoins >= quantity)
			return true;
		
		return false;
	}

	public static bool HasEnoughPartyBucks(int quantity)
	{
		if( gPlayer.data.dollars >= quantity)
			return true;

		return false;
	}

	public static bool HasEnoughPrizes(int prizeId,int prizeColor, int quantity)
	{
		// Colors 0 and 1 are compared against their own slots, and slot 2 is compared on every
		// call. Ids outside 1 to 10 return false.
		switch (prizeId) {
		case 1:
			if(prizeColor==0 && gPlayer.data.prize1[0].totalCount >= quantity) return true;
			if(prizeColor==1 && gPlayer.data.prize1[1].totalCount >= quantity) return true;
			if(gPlayer.data.prize1[2].totalCount >= quantity) return true;
			break;
		case 2:
			if(prizeColor==0 && gPlayer.data.prize2[0].totalCount >= quantity) return true;
			if(prizeColor==1 && gPlayer.data.prize2[1].totalCount >= quantity) return true;
			if(gPlayer.data.prize2[2].totalCount >= quantity) return true;
			break;
		case 3:
			if(prizeColor==0 && gPlayer.data.prize3[0].totalCount >= quantity) return true;
			if(prizeColor==1 && gPlayer.data.prize3[1].totalCount >= quantity) return true;
			if(gPlayer.data.prize3[2].totalCount >= quantity) return true;
			break;
		case 4:
			if(prizeColor==0 && gPlayer.data.prize4[0].totalCount >= quantity) return true;
			if(prizeColor==1 && gPlayer.data.prize4[1].totalCount >= quantity) return true;
			if(gPlayer.data.prize4[2].totalCount >= quantity) return true;
			break;
		case 5:
			if(prizeColor==0 && gPlayer.data.prize5[0].totalCount >= quantity) return true;
			if(prizeColor==1 && gPlayer.data.prize5[1].totalCount >= quantity) return true;
			if(gPlayer.data.prize5[2].totalCount >= quantity) return true;
			break;
		case 6:
			if(prizeColor==0 && gPlayer.data.prize6[0].totalCount >= quantity) return true;
			if(prizeColor==1 && gPlayer.data.prize6[1].totalCount >= quantity) return true;
			if(gPlayer.data.prize6[2].totalCount >= quantity) return true;
			break;
		case 7:
			if(prizeColor==0 && gPlayer.data.prize7[0].totalCount >= quantity) return true;
			if(prizeColor==1 && gPlayer.data.prize7[1].totalCount >= quantity) return true;
			if(gPlayer.data.prize7[2].totalCount >= quantity) return true;
			break;
		case 8:
			if(prizeColor==0 && gPlayer.data.prize8[0].totalCount >= quantity) return true;
			if(prizeColor==1 && gPlayer.data.prize8[1].totalCount >= quantity) return true;
			if(gPlayer.data.prize8[2].totalCount >= quantity) return true;
			break;
		case 9:
			if(prizeColor==0 && gPlayer.data.prize9[0].totalCount >= quantity) return true;
			if(prizeColor==1 && gPlayer.data.prize9[1].totalCount >= quantity) return true;
			if(gPlayer.data.prize9[2].totalCount >= quantity) return true;
			break;
		case 10:
			if(prizeColor==0 && gPlayer.data.prize10[0].totalCount >= quantity) return true;
			if(prizeColor==1 && gPlayer.data.prize10[1].totalCount >= quantity) return true;
			if(gPlayer.data.prize10[2].totalCount >= quantity) return true;
			break;
		}
		return false;
	}

	public static bool IsLoginDialogCanceled()
	{
		// A stored 1 means the dialog was canceled; any other value means it was not.
		if(gPlayer.dataExt.loginDialogCanceled == 1)
		{
			return true;
		}
		return false;
	}

	public static void CancelLoginDialog()
	{
		gPlayer.dataExt.loginDialogCanceled = 1;
	}

	public static void LoginDialogShown()
	{
		// Stores the current UTC time as cNotifications.ConvertToUnixTimestamp gives it, cast to
		// float. LoginDialogShownStamp subtracts this stored value from the current one to give
		// the time elapsed since then, in the same unit.
		gPlayer.dataExt.loginDialogShownTime = (float)cNotifications.ConvertToUnixTimestamp(DateTime.UtcNow);
	}

	public static float LoginDialogShownStamp()
	{
		return (float)(cNotifications.ConvertToUnixTimestamp(DateTime.UtcNow) - gPlayer.dataExt.loginDialogShownTime);
	}
}
