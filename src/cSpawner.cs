/*
 * Spawns and tracks items on the coin table: it drops coins and prizes onto it, turns resting
 * basic coins into special coins, rebuilds saved or default layouts, and hands surplus small coins
 * to the zombie helper. TickSpawns is the tick entry point. It first drains three queues of staged
 * multi-spawns at fixed intervals. Then, at most once per second, and only while lastDropStamp is
 * within spawnIdleWindow, outside tutorial mode and with the main HUD shown, it runs the random
 * special-coin, prize, spin-token and zombie ticks. Every spawn path ends in RegisterSpawn, which
 * appends to gSimulation.tableItems and bumps the per-kind counters that the ticks use as caps.
 * Initialize sets helper, so it must run before the zombie code.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public static class cSpawner
{
	/// <summary>
	/// Highest valid index into the three prize drop zone arrays; PrizeSpawn wraps
	/// lastPrizeDropZoneIndex back to 0 once it passes this, so zones are used in the order 0, 1,
	/// 2, 0, and so on.
	/// </summary>
	private const int maxPrizeDropZoneIndex = 2;
	
	/// <summary>
	/// Scene component holding the prefab and effect references. Initialize, SpawnDefaultTable and
	/// GetPrefab each look it up by the name "InactiveReferences" when it is still null, so any of
	/// them can be called first.
	/// </summary>
	public static pInactiveReferences coinRefData;
	/// <summary>
	/// TickSpawns stops the random spawns once Time.time is more than gSimulation.spawnIdleWindow
	/// past this value.
	/// </summary>
	public static float lastDropStamp = 0;
	/// <summary>
	/// Time of the last prize roll in TickPrizes; it is updated whenever the window elapses, even
	/// if that roll spawns nothing.
	/// </summary>
	public static float lastPrizeSpawnStamp = 0;
	
	/// <summary>
	/// Each queue is drained from its head by TickSpawns, one entry at a time. The three queues
	/// advance independently, so blitz, prize and special sequences can interleave.
	/// </summary>
	public static List<mMultiSpawnBlitz> multiSpawnBlitzQ = new List<mMultiSpawnBlitz>();
	public static List<mMultiSpawnPrize> multiSpawnPrizeQ = new List<mMultiSpawnPrize>();
	public static List<mMultiSpawnSpecial> multiSpawnSpecialQ = new List<mMultiSpawnSpecial>();
	
	/// <summary>
	/// Each holds the head entry of its queue while it is being drained, and is reset to null when
	/// that entry is removed.
	/// </summary>
	public static mMultiSpawnBlitz currentMultiSpawnBlitz;
	public static mMultiSpawnPrize currentMultiSpawnPrize;
	public static mMultiSpawnSpecial currentMultiSpawnSpecial;
	public static float lastMultiBlitzStamp;
	
	public static int maxMultiBlitz;
	public static int multiBlitzCount = 0;
	
	public static bool doMultiBlitz = false;
	
	/// <summary>
	/// Set by RegisterSpawn when a prefab tagged "magnetCoin" is registered; while it is true,
	/// TickSpecialCoins gives up on a magnet roll.
	/// </summary>
	public static bool magnetSpawned = false;
	
	/// <summary>
	/// Color variant index from 0 to 2, drawn on each TickPrizes roll and used to index the
	/// prizeOne..prizeTen arrays.
	/// </summary>
	public static int color;
	
	
	/// <summary>
	/// Time of the last TickZombies scan, used to throttle it to gSimulation.zombieCheckInterval.
	/// </summary>
	public static float zombieCheckStamp = 0;
	/// <summary>
	/// Keeps ShowZombieWarning from re-showing the warning, and from starting another hide
	/// coroutine, while it is already visible.
	/// </summary>
	public static bool zombieWarningShown = false;
	
	/// <summary>
	/// Set in Initialize; TickZombies and the warning methods dereference it.
	/// </summary>
	private static ZombieHelper helper = null;
	
	
	
	/// <summary>
	/// Zone used by the next PrizeSpawn.
	/// </summary>
	private static int lastPrizeDropZoneIndex = 0;
	
	//prize drop zone A
	private static float[] pdzMinX = { -3.341257f, -3.341257f, -4.299432f };
	/// <summary>
	/// Entries at the same index of pdzMinX, pdzMaxX and pdzZ describe one drop zone: an x range
	/// and a fixed z.
	/// </summary>
	private static float[] pdzMaxX = { -2.2795f, -2.2795f, -1.347226f };
	private static float[] pdzZ = { -2.2035f, -0.02818966f, 2.095326f  };
	
	static Dictionary<string, int> prizeSpawnCounts;
	
	
	/// <summary>
	/// Resolves the reference holder if needed, then caches the ZombieHelper from its zombieHelper
	/// object.
	/// </summary>
	public static void Initialize(){
		
		
		if(coinRefData == null){
			coinRefData = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
		}
		
		helper = coinRefData.zombieHelper.GetComponent<ZombieHelper>();
		
	}
	
	
	
	
	/// <summary>
	/// The queue section runs on every call. The random section below is gated by
	/// gSimulation.spawnSecondStamp, the idle window, tutorial mode and the active UI.
	/// </summary>
	public static void TickSpawns(){
		
	
		
		//================== start multiBlitzQ control points
		float t = Time.time;
		
		//blitz coins
		if(multiSpawnBlitzQ.Count > 0){
			
			// The head entry is only adopted here; it is removed later, by the else branch, once
			// it is exhausted.
			if(currentMultiSpawnBlitz == null){
				currentMultiSpawnBlitz = multiSpawnBlitzQ[0];
			}
			
			// Coins are spaced more than 0.25 s apart. New entries start with lastStamp 0, so the
			// first coin drops on the first tick. For count 3, coins drop at about t, t+0.25 and
			// t+0.5; the now-empty entry is removed one interval later, and only then does the
			// next entry start.
			if(t - currentMultiSpawnBlitz.lastStamp > 0.25f){
				
				if(currentMultiSpawnBlitz.count > 0){
					DropSpawn(coinRefData.coinSmall);
					currentMultiSpawnBlitz.count--;
					
					currentMultiSpawnBlitz.lastStamp = t;
				} else {
					currentMultiSpawnBlitz = null;
					multiSpawnBlitzQ.RemoveAt(0);
				}
			}
		}
		
		//prizes
		if(multiSpawnPrizeQ.Count > 0){
			
			if(currentMultiSpawnPrize == null){
				currentMultiSpawnPrize = multiSpawnPrizeQ[0];
			}
			
			// Same head-draining pattern for prizes, with 0.3 s spacing; index walks through
			// prizePrefabs filled by loadPrefabs.
			if(t - currentMultiSpawnPrize.lastStamp > 0.3f){
				
				if(currentMultiSpawnPrize.index < currentMultiSpawnPrize.prizePrefabs.Count ){
					GameObject item = currentMultiSpawnPrize.prizePrefabs[ currentMultiSpawnPrize.index ];
					currentMultiSpawnPrize.index++;
					
					cAudio.PlaySound( cAudio.Sound.prizeDrop );
					
					// The stamp is set before PrizeSpawn, so the spacing counts from this tick
					// even though PrizeSpawn instantiates and registers the prize.
					currentMultiSpawnPrize.lastStamp = t;
					PrizeSpawn(item);
				} else {
					currentMultiSpawnPrize = null;
					multiSpawnPrizeQ.RemoveAt(0);
				}
			}
		}
		
		
		//special coins
		if(multiSpawnSpecialQ.Count > 0){
			
			if(currentMultiSpawnSpecial == null){
				currentMultiSpawnSpecial = multiSpawnSpecialQ[0];
			}
			
			if(t - currentMultiSpawnSpecial.lastStamp > 0.25f){
				
				// index walks coinIds, and the entry's own GetPrefab resolves each id to the
				// prefab that is dropped.
				if(currentMultiSpawnSpecial.index < currentMultiSpawnSpecial.coinIds.Count ){
					
					int coinId = currentMultiSpawnSpecial.coinIds[ currentMultiSpawnSpecial.index ];
					currentMultiSpawnSpecial.index++;
					currentMultiSpawnSpecial.lastStamp = t;
					
					DropSpawn( currentMultiSpawnSpecial.GetPrefab(coinId) );
				} else {
					currentMultiSpawnSpecial = null;
					multiSpawnSpecialQ.RemoveAt(0);
				}
			}
		}
		
		
		
		
		//================== end multiBlitzQ control points
		
		
		
		
		if( Time.time - gSimulation.spawnSecondStamp < 1.0f ){
			// Random spawning runs at most once per second of game time.
			return;
		}
		
		// When nothing has been dropped within spawnIdleWindow, no random items appear.
		if( Time.time - lastDropStamp > gSimulation.spawnIdleWindow){
			return;
		}
		
		
		if( gPlayer.data.inTutorialMode){
			return;
		}
		
		
		// The stamp is written only after every gate passes, so a blocked call does not push back
		// the next attempt.
		gSimulation.spawnSecondStamp = Time.time;
			
		// The random ticks run only on the main menu with the HUD active, in this order: special
		// coins, prizes, spin tokens, zombies.
		if( cUI.activeId == cUI.UI.mainMenu &&
		    cUI.refs.uiMainHud.activeSelf == true){
			TickSpecialCoins();
			TickPrizes();
			TickSpinTokens();
			TickZombies();
		}
		
	}
	
	
	/// <summary>
	/// Queues a sequence of special coins by id. With index 0 and lastStamp 0, TickSpawns drops the
	/// first coin on its next call and then one about every 0.25 s.
	/// </summary>
	public static void MultiSpecialSpawn(List<int> pCoinIds){
		
		mMultiSpawnSpecial msp = new mMultiSpawnSpecial();
			msp.index = 0;
			msp.lastStamp = 0;
			msp.coinIds = pCoinIds;
			msp.prefabs = coinRefData;
		
		multiSpawnSpecialQ.Add(msp);
		
	}
	
	
	
	
	/// <summary>
	/// Queues prizes by id. prefabs is assigned before loadPrefabs turns the ids into prizePrefabs,
	/// and TickSpawns then drops one about every 0.3 s.
	/// </summary>
	public static void MultiPrizeSpawn(List<int> pPrizeIds){
		
		mMultiSpawnPrize msp = new mMultiSpawnPrize();
			msp.index = 0;
			msp.lastStamp = 0;
			msp.prefabs = coinRefData;
			msp.loadPrefabs(pPrizeIds);
		
		multiSpawnPrizeQ.Add(msp);
	}
	
	
	
	
	/// <summary>
	/// Queues count small coins, which TickSpawns drops from the head of multiSpawnBlitzQ about
	/// every 0.25 s.
	/// </summary>
	public static void MultiBlitzSpawn(int count){
		
		mMultiSpawnBlitz msp = new mMultiSpawnBlitz();
			msp.count = count;
			msp.lastStamp = 0;
		
		multiSpawnBlitzQ.Add(msp);
	}
	
	
	
	
	
	
	
	/// <summary>
	/// At most one prize roll per window. The window is the level's prizeSpawnWindowSeconds plus
	/// value1 of the player's prize-luck upgrade level. One uniform draw is compared with the
	/// running sums of the dropChance values of prize sets 1 to 10. For example, chances of 0.1 and
	/// 0.05 give case1 0.1 and case2 0.15, so a draw of 0.12 selects prize 2; a draw at or above
	/// case10 spawns nothing.
	/// </summary>
	public static void TickPrizes(){
		
		//max prizes on the table at once
		if(gSimulation.tablePrizeCount >= gSimulation.maxPrizeSpawn){
			return;
		}
		
		
		// gPlayer.data.level indexes gEconomy.levels directly, so it must be a valid index.
		float pSpawnWindow = gEconomy.levels[gPlayer.data.level].prizeSpawnWindowSeconds;
		
		string swKey = gConstants.kUpgradeGeneralPrizeLuck + "_" + gPlayer.data.levelPrizeLuck;  // 3 = prize spawn time 
		pSpawnWindow += gEconomy.upgradesGeneral[swKey].value1;
		
		
		
		float t = Time.time;
		if(t - lastPrizeSpawnStamp > pSpawnWindow){
			
			
			// The stamp is set before the roll, so a roll that spawns nothing still waits a full
			// window before the next one.
			lastPrizeSpawnStamp = t;
			
			string key;
			
			key = "1_1"; //1 = prize count , set 1
			float case1 = gEconomy.prizeSets[key].dropChance;
			
			key = "2_1";
			float case2 = gEconomy.prizeSets[key].dropChance + case1;
			
			key = "3_1";
			float case3 = gEconomy.prizeSets[key].dropChance + case2;
			
			key = "4_1";
			float case4 = gEconomy.prizeSets[key].dropChance + case3;
			
			key = "5_1";
			float case5 = gEconomy.prizeSets[key].dropChance + case4;
			
			key = "6_1";
			float case6 = gEconomy.prizeSets[key].dropChance + case5;
			
			key = "7_1";
			float case7 = gEconomy.prizeSets[key].dropChance + case6;
			
			key = "8_1";
			float case8 = gEconomy.prizeSets[key].dropChance + case7;
			
			key = "9_1";
			float case9 = gEconomy.prizeSets[key].dropChance + case8;
			
			key = "10_1";
			float case10 = gEconomy.prizeSets[key].dropChance + case9;
			
			
			float prob = UnityEngine.Random.value;
			// Range with int bounds excludes the upper bound, giving 0, 1 or 2. It is drawn even
			// when no prize spawns, and it overwrites the shared color field.
			color = UnityEngine.Random.Range(0,3);
			
			if( prob < case10){
				//============================ Create one of the base 10 prizes
				
				if(prob < case1){
					// A prize with the same id and color as the last one spawned is skipped for
					// this window. Each branch below applies the same check with its own id.
					if(gSimulation.lastSpawnedPrizeId == 1 && gSimulation.lastSpawnedPrizeColor == color){
						return;
					}
					
					gSimulation.lastSpawnedPrizeColor = color;
					gSimulation.lastSpawnedPrizeId = 1;
					
					PrizeSpawn(coinRefData.prizeOne[color]);
					
				} 
				else if (prob < case2){
					if(gSimulation.lastSpawnedPrizeId == 2 && gSimulation.lastSpawnedPrizeColor == color){
						return;
					}
					
					gSimulation.lastSpawnedPrizeColor = color;
					gSimulation.lastSpawnedPrizeId = 2;
					
					PrizeSpawn(coinRefData.prizeTwo[color]);
					
				} 
				else if (prob < case3){
					if(gSimulation.lastSpawnedPrizeId == 3 && gSimulation.lastSpawnedPrizeColor == color){
						return;
					}
					
					gSimulation.lastSpawnedPrizeColor = color;
					gSimulation.lastSpawnedPrizeId = 3;
					
					PrizeSpawn(coinRefData.prizeThree[color]);
				} 
				else if (prob < case4){
					if(gSimulation.lastSpawnedPrizeId == 4 && gSimulation.lastSpawnedPrizeColor == color){
						return;
					}
					
					gSimulation.lastSpawnedPrizeColor = color;
					gSimulation.lastSpawnedPrizeId = 4;
					
					PrizeSpawn(coinRefData.prizeFour[color]);
				} 
				else if (prob < case5){
					if(gSimulation.lastSpawnedPrizeId == 5 && gSimulation.lastSpawnedPrizeColor == color){
						return;
					}
					
					gSimulation.lastSpawnedPrizeColor = color;
					gSimulation.lastSpawnedPrizeId = 5;
					
					PrizeSpawn(coinRefData.prizeFive[color]);
				} 
				else if (prob < case6){
					if(gSimulation.lastSpawnedPrizeId == 6 && gSimulation.lastSpawnedPrizeColor == color){
						return;
					}
					
					gSimulation.lastSpawnedPrizeColor = color;
					gSimulation.lastSpawnedPrizeId = 6;
					
					PrizeSpawn(coinRefData.prizeSix[color]);
				} 
				else if (prob < case7){
					if(gSimulation.lastSpawnedPrizeId == 7 && gSimulation.lastSpawnedPrizeColor == color){
						return;
					}

					gSimulation.lastSpawnedPrizeColor = color;
					gSimulation.lastSpawnedPrizeId = 7;

					PrizeSpawn(coinRefData.prizeSeven[color]);
				} 
				else if (prob < case8) {
					if(gSimulation.lastSpawnedPrizeId == 8 && gSimulation.lastSpawnedPrizeColor == color){
						return;
					}
					
					gSimulation.lastSpawnedPrizeColor = color;
					gSimulation.lastSpawnedPrizeId = 8;

					PrizeSpawn(coinRefData.prizeEight[color]);
				} 
				else if (prob < case9) {
					
					if(gSimulation.lastSpawnedPrizeId == 9 && gSimulation.lastSpawnedPrizeColor == color){
						return;
					}
					
					gSimulation.lastSpawnedPrizeColor = color;
					gSimulation.lastSpawnedPrizeId = 9;
					
					PrizeSpawn(coinRefData.prizeNine[color]);
				} 
				else if (prob < case10) {
					
					if(gSimulation.lastSpawnedPrizeId == 10 && gSimulation.lastSpawnedPrizeColor == color){
						return;
					}
					
					gSimulation.lastSpawnedPrizeColor = color;
					gSimulation.lastSpawnedPrizeId = 10;
					
					PrizeSpawn(coinRefData.prizeTen[color]);
				}
			}
		}
	}
	
	
	
	/// <summary>
	/// Runs once per random tick while fewer than maxSpinToken tokens are counted. It places a spin
	/// token at a random table point with probability spinTokenSpawnProb.
	/// </summary>
	public static void TickSpinTokens(){
		
		//max on table at any given time
		if(gSimulation.spinTokenCount >= gSimulation.maxSpinToken){
			return;
		}
		
		float spawnChance = gEconomy.wheelSettings.spinTokenSpawnProb;
		if(UnityEngine.Random.value < spawnChance){
			GameObject item = TableSpawn(coinRefData.spinToken);
			
			cAudio.PlaySound(cAudio.Sound.specialAppear);
			// The effect is parented to the token so that it follows the token as it moves.
			GameObject instance = (GameObject)GameObject.Instantiate(coinRefData.pfx_special_spawn, item.transform.position, Quaternion.Euler(0,0,0));
			instance.transform.parent = item.transform;
			
		}
	}
	
	
	/// <summary>
	/// Runs once per random tick, capped by maxSpecialCoinSpawn. The spawn chance is the level's
	/// specialSpawnProbability plus the special-coin luck upgrade's value1. A second draw is
	/// compared with the running sums of the spawnRate of nine special coin types to pick one, and
	/// the pick replaces a resting basic coin through MorphSpawn.
	/// </summary>
	public static void TickSpecialCoins(){
		
		
		if(gSimulation.tableSpecialCoinCount >= gSimulation.maxSpecialCoinSpawn){
			return;
		}
		
		
		float pSpawn = gEconomy.levels[gPlayer.data.level].specialSpawnProbability;
		
		string luckKey = gConstants.kUpgradeGeneralSpecialCoinLuck + "_" + gPlayer.data.levelSpecialCoinLuck;  //4 = spc coin spawn chance
		pSpawn += gEconomy.upgradesGeneral[luckKey].value1;
		
		
		if(UnityEngine.Random.value < pSpawn){
			
			string key;
			
			key = gConstants.kCoinTypeXP + "_1";   //type 3 = XP coin
			float case1 = gEconomy.upgradesSpecial[key].spawnRate;
			
			key = gConstants.kCoinTypeMagnet + "_1";   //type 4 = Magnet coin
			float case2 = gEconomy.upgradesSpecial[key].spawnRate + case1;
			
			key = gConstants.kCoinTypeKarma + "_1";   //type 5 = Karma
			float case3 = gEconomy.upgradesSpecial[key].spawnRate + case2;
			
			key = gConstants.kCoinTypeBlitz + "_1";   //type 6 = Blitz
			float case4 = gEconomy.upgradesSpecial[key].spawnRate + case3;
			
			key = gConstants.kCoinTypeComet + "_1";   //type 7 = Comet
			float case5 = gEconomy.upgradesSpecial[key].spawnRate + case4;
			
			key = gConstants.kCoinTypeSidePortal + "_1";   //type 8 = Side Portal
			float case6 = gEconomy.upgradesSpecial[key].spawnRate + case5;
			
			key = gConstants.kCoinTypePrize + "_1";   //type 9 = Prize
			float case7 = gEconomy.upgradesSpecial[key].spawnRate + case6;
			
			key = gConstants.kCoinTypePremium + "_1";   //type 10 = Premium
			float case8 = gEconomy.upgradesSpecial[key].spawnRate + case7;
			
			key = gConstants.kCoinTypeJoker + "_1";   //type 11 = Joker
			float case9 = gEconomy.upgradesSpecial[key].spawnRate + case8;
			
			
			float prob = UnityEngine.Random.value;
			
			GameObject item = null;
			
			if(prob < case1){
				item = MorphSpawn(coinRefData.coinTypeXP);
				
			} else if (prob < case2){
				// While a magnet coin is registered, a magnet pick ends the tick and no coin is
				// morphed.
				if(magnetSpawned == true){
					return;
				}
				// The magnetSpawn flag narrows the candidate coins to the small area checked in
				// MorphSpawn.
				item = MorphSpawn(coinRefData.coinTypeMagnet, false, true);
			} else if (prob < case3){
				item = MorphSpawn(coinRefData.coinTypeKarma);
			} else if (prob < case4){
				item = MorphSpawn(coinRefData.coinTypeBlitz);
			} else if (prob < case5){
				item = MorphSpawn(coinRefData.coinTypeComet);
			} else if (prob < case6){
				item = MorphSpawn(coinRefData.coinTypeSidePortal);
			} else if (prob < case7){
				item = MorphSpawn(coinRefData.coinTypePrize);
			} else if (prob < case8){
				item = MorphSpawn(coinRefData.coinTypePremium);
			} else if (prob < case9){
				item = MorphSpawn(coinRefData.coinTypeJoker);
			}
			
			
			// item is null when the draw reaches or exceeds case9, or when MorphSpawn found no
			// eligible basic coin.
			if(item == null){
				return;
			}
			
			
			cAudio.PlaySound(cAudio.Sound.specialAppear);
			GameObject instance = (GameObject)GameObject.Instantiate(coinRefData.pfx_special_spawn, item.transform.position, Quaternion.Euler(0,0,0));
			instance.transform.parent = item.transform;
			
			
			// Removes the eCoinLand component from the new coin, the same component DoSpawn
			// removes when removeAudio is set.
			GameObject.Destroy(item.GetComponent<eCoinLand>());
			
			
		}
	}
	
	
	
	
	/// <summary>
	/// Plays the bonus sound and drops a bonus coin at a random point in the drop area.
	/// </summary>
	public static void SpawnBonusCoin(){
		
		
		cAudio.PlaySound(cAudio.Sound.bonusSpawn);
		DropSpawn(coinRefData.coinTypeBonus);
	}
	
	
	
	
	
	
	
	
	/// <summary>
	/// Places the prefab at a random x and z inside the drop rectangle at dropSpawnY, with a
	/// starting downward speed of 2. The prefab must carry pCoinState and a rigidbody, because both
	/// are dereferenced without checks.
	/// </summary>
	public static void DropSpawn(GameObject prefab){
		
		Vector3 pos = new Vector3();
		pos.y = gSimulation.dropSpawnY;
		// Random.value is in [0, 1], so z and x stay within the configured min and max.
		pos.z = gSimulation.dropMinZ + UnityEngine.Random.value * (gSimulation.dropMaxZ - gSimulation.dropMinZ);
		pos.x = gSimulation.dropMinX + UnityEngine.Random.value * (gSimulation.dropMaxX - gSimulation.dropMinX);
		
		
		GameObject instance = (GameObject)GameObject.Instantiate(prefab, pos, Quaternion.Euler(0,0,0));

		pCoinState state = instance.GetComponent<pCoinState>();
		state.canPlaySound = true;


		instance.rigidbody.velocity = new Vector3(0, -2, 0);
		
		
		RegisterSpawn(prefab, instance);
	}
	
	
	
	
	/// <summary>
	/// Uses either the given point or the next drop zone, with a random yaw of ±30°. For zone 1, x
	/// lies in [-3.341257, -2.2795], y is 4 and z is -0.02818966.
	/// </summary>
	public static GameObject PrizeSpawn(GameObject objPrefab, bool useCustomPoint = false, float x = 0, float y = 0, float z = 0){
		
		Vector3 pos = new Vector3();
		
		if(useCustomPoint){
			pos = new Vector3(x,y,z);
		}else{
			pos.x = pdzMinX[lastPrizeDropZoneIndex] + UnityEngine.Random.value * (pdzMaxX[lastPrizeDropZoneIndex] - pdzMinX[lastPrizeDropZoneIndex]);
			pos.y = 4.0f;
			pos.z = pdzZ[lastPrizeDropZoneIndex];
		}
		
		
		// The zone index advances even when a custom point is used, so custom spawns also shift
		// which zone comes next.
		lastPrizeDropZoneIndex++;
		if(lastPrizeDropZoneIndex > maxPrizeDropZoneIndex){
			lastPrizeDropZoneIndex = 0;
		}
		Vector3 rot = new Vector3(0, UnityEngine.Random.Range(-30.0f, 30.0f), 0);
		
		return ExecPrizeSpawn(objPrefab, pos, rot);
	}
	
	
	/// <summary>
	/// Instantiates the prize and parents a spawn effect to it. The prize's first child must have a
	/// renderer, because its bounds place the effect.
	/// </summary>
	public static GameObject ExecPrizeSpawn(GameObject objPrefab, Vector3 pos, Vector3 rot){
		
		Quaternion q = Quaternion.Euler(rot);
		GameObject instance = (GameObject)GameObject.Instantiate(objPrefab, pos, q);
		
		GameObject child = instance.transform.GetChild(0).gameObject;
		
		//spawn particles
		Vector3 newpos = new Vector3( child.transform.position.x, child.renderer.bounds.center.y + child.renderer.bounds.extents.y, child.transform.position.z);
		// The effect sits at the top of the child's renderer bounds, at the child's x and z.
		GameObject inst = (GameObject)GameObject.Instantiate(coinRefData.pfx_prizeSpawn, newpos, q);
		inst.transform.parent = instance.transform;
		
		RegisterSpawn(objPrefab, instance);
		cAudio.PlaySound( cAudio.Sound.prizeDrop );
		
		return instance;
	}
	
	
	
	
	/// <summary>
	/// Gathers live basic coins inside the edge-spawn bounds, picks one at random, destroys it and
	/// spawns coinPrefab at its position with zero rotation. It returns null when no coin
	/// qualifies.
	/// </summary>
	public static GameObject MorphSpawn( GameObject coinPrefab,  bool edgeSpawn = false, bool magnetSpawn = false){
		
		//instead of adding coins, morph em!
		
		List<mTableInstance> validInstances = new List<mTableInstance>();
		
		foreach (mTableInstance item in gSimulation.tableItems){
			
			//skip destroyed instances
			if(item.instance == null){
				continue;
			}
			
			Vector3 pos = item.instance.transform.position;
			
			// A candidate must have x within [edgeSpawnMinX, edgeSpawnMaxX] and z at or above
			// edgeSpawnMinZ.
			if( pos.x < gSimulation.edgeSpawnMinX ){
				continue;
			}
			if( pos.x > gSimulation.edgeSpawnMaxX ){
				continue;
			}
			if( pos.z < gSimulation.edgeSpawnMinZ ){
				continue;
			}
			
			
			// prefabName comes from prefab.name in RegisterSpawn, so only coins spawned from a
			// prefab named "Basic" can be morphed.
			if(item.prefabName == "Basic"){
				
				if(edgeSpawn == true){
					
					// Edge spawns also require z at or above edgeSpawnZ.
					if( pos.z < gSimulation.edgeSpawnZ ){
						continue;
					}
					
				} else if (magnetSpawn == true){
						// Magnet spawns use only coins with x in [-4, -1.8] and z in [4.1, 5.3].
						if(pos.x < -4 || pos.x > -1.8f){
							continue;
						}
						
						if(pos.z > 5.3f || pos.z < 4.1f){
							continue;
						}
						
				}
				
				validInstances.Add(item);
			}
		}
		
		if(validInstances.Count == 0){
			Debug.Log("No positions found, returning.");
			return null;
		}
		
		
		// The upper bound is exclusive, so every index from 0 to Count-1 can be chosen.
		int i = UnityEngine.Random.Range(0, validInstances.Count);
		
		
		GameObject instance = validInstances[i].instance;
		
		Vector3 targetPos = instance.transform.position;
		// The position is read before Destroy, which takes effect at the end of the frame.
		GameObject.Destroy(instance);
		return DoSpawn(coinPrefab, targetPos, Quaternion.Euler(0f, 0f, 0f));
	}
	
	
	
	
	/// <summary>
	/// Random point with x in [-4.4, -1.3], z in [-0.1, 4.3] and y at 1.2, using -4.4 + 3.1 and
	/// -0.1 + 4.4.
	/// </summary>
	public static GameObject TableSpawn(GameObject coinPrefab){
		
		Vector3 pos = new Vector3();
		pos.y = 1.2f;
		pos.x = -4.4f + UnityEngine.Random.value * (3.1f);
		pos.z = -0.1f + UnityEngine.Random.value * (4.4f);
		
		return DoSpawn(coinPrefab, pos, Quaternion.Euler(0,0,0));
	}
	
	
	
	
	/// <summary>
	/// Instantiates and registers the prefab. With removeAudio set, it first strips eCoinLand if
	/// the instance has one.
	/// </summary>
	public static GameObject DoSpawn(GameObject prefab, Vector3 pos, Quaternion rot, bool removeAudio = false){
		
		GameObject instance = (GameObject)GameObject.Instantiate(prefab, pos, rot);
		
		if(removeAudio == true){
			eCoinLand listener = instance.GetComponent<eCoinLand>();
			if(listener != null){
				GameObject.Destroy(listener);
			}
		}
		
		RegisterSpawn(prefab, instance);
		return instance;
	}
	
	
	
	
	/// <summary>
	/// Records the spawn and updates the counters from the prefab's tag, checked in this order. A
	/// "magnetCoin" tag sets magnetSpawned instead of counting. "prize" feeds TickPrizes' cap,
	/// "spinToken" feeds TickSpinTokens' cap, and the eight tags in isSpecialCoin feed
	/// TickSpecialCoins' cap.
	/// </summary>
	public static void RegisterSpawn(GameObject prefab, GameObject instance){
		
		mTableInstance ti  = new mTableInstance();
			ti.prefabName = prefab.name;
			ti.instance = instance;
			ti.tag = prefab.tag;
			
		gSimulation.tableItems.Add(ti);
		
		if(ti.tag == "magnetCoin"){
			magnetSpawned = true;
		} else if (ti.tag == "prize"){
			gSimulation.tablePrizeCount++;
		} else if (ti.tag == "spinToken"){
			gSimulation.spinTokenCount++;
		} else if (isSpecialCoin(ti.tag) == true) {
			gSimulation.tableSpecialCoinCount++;
		}
		
		
	}
	
	
	
	
	
	
	/// <summary>
	/// Rebuilds saved items from gPlayer.data.tableItems at their saved position and rotation.
	/// Names that GetPrefab does not know are skipped. Registering each item rebuilds the table
	/// counters and the magnet flag.
	/// </summary>
	public static void LoadSavedSpawns(){
		
		if(gPlayer.data.tableItems == null){
			return;
		}
		
		foreach ( mTableItem item in gPlayer.data.tableItems ){
			
			//load prefab
			GameObject prefab = GetPrefab(item.prefabName);
			if(prefab == null){
				continue;
			}
			
			GameObject instance = (GameObject)GameObject.Instantiate(prefab, item.position, item.rotation);
			// As in SpawnDefaultTable, eCoinLand is removed from restored items.
			eCoinLand listener = instance.GetComponent<eCoinLand>();
			if(listener != null){
				GameObject.Destroy(listener);
			}
			RegisterSpawn(prefab, instance);
			
			
		}
	}
	
	
	
	
	/// <summary>
	/// Lays out 50 small coins with a yaw of 22.5°. There are six rows of six at z 5.0, 4.3, 3.6,
	/// 2.9, 2.2 and 1.5, with x from -1.1 down to -4.6 in steps of 0.7. Then come two rows of five
	/// at z about 0.8 and 0.1, starting at x -1.45, and a row of four at z about -0.6, starting at
	/// x -1.8.
	/// </summary>
	public static void SpawnDefaultTable(){
		
		if(coinRefData == null){
			coinRefData = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
		}
		
		
		Quaternion rot = Quaternion.Euler(0f, 22.5f, 0f);
		float posY = -0.6859702f;
		float startX = -1.1f;
		float startZ = 5.0f;
		
		
		float dist = 0.7f;
		float currX = startX;
		float currZ = startZ;
		GameObject coinPrefab = coinRefData.coinSmall;
		
		for(int x = 0; x < 6; x++){
			for(int y = 0; y < 6; y++){
				Vector3 pos = new Vector3(currX, posY, currZ);
				// The true argument strips eCoinLand from each layout coin.
				DoSpawn(coinPrefab, pos, rot, true);
				currX -= dist;
			}
			currZ -= dist;
			currX = startX;
		}
		
		// After the grid, currX is back at startX; the half-step offset staggers the next row
		// against the grid's columns.
		currX -= (dist / 2);
		for(int y = 0; y < 5; y++){
			Vector3 pos = new Vector3(currX, posY, currZ);
			DoSpawn(coinPrefab, pos, rot, true);
			currX -= dist;
		}
		
		currZ -= dist;
		// currX is reset to the same staggered start for the second row of five.
		currX = startX - (dist / 2);
		for(int y = 0; y < 5; y++){
			Vector3 pos = new Vector3(currX, posY, currZ);
			DoSpawn(coinPrefab, pos, rot, true);
			currX -= dist;
		}
		
		currZ -= dist;
		// The last row starts a full step in from startX and holds four coins.
		currX = startX - dist;
		for(int y = 0; y < 4; y++){
			Vector3 pos = new Vector3(currX, posY, currZ);
			DoSpawn(coinPrefab, pos, rot, true);
			currX -= dist;
		}
	}
	
	/// <summary>
	/// Maps a stored prefab name to its prefab, resolving the reference holder first if needed. An
	/// unknown name is logged and returns null.
	/// </summary>
	public static GameObject GetPrefab(string prefabName){
		
		if(coinRefData == null){
			coinRefData = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
		}
		
		GameObject prefab = null;
		switch(prefabName){
			case "Basic":
				prefab = coinRefData.coinSmall;
				break;
			case "Bonus":
				prefab = coinRefData.coinTypeBonus;
				break;
			case "XP":
				prefab = coinRefData.coinTypeXP;
				break;
			case "Magnet":
				prefab = coinRefData.coinTypeMagnet;
				break;
			case "Karma":
				prefab = coinRefData.coinTypeKarma;
				break;
			case "Blitz":
				prefab = coinRefData.coinTypeBlitz;
				break;
			case "Comet":
				prefab = coinRefData.coinTypeComet;
				break;
			case "Portal":
				prefab = coinRefData.coinTypeSidePortal;
				break;
			case "Prize":
				prefab = coinRefData.coinTypePrize;
				break;
			case "Premium":
				prefab = coinRefData.coinTypePremium;
				break;
			case "Jester":
				prefab = coinRefData.coinTypeJoker;
				break;
			case "Burnt":
				prefab = coinRefData.coinTypeBurnt;
				break;
			case "SpinToken":
				prefab = coinRefData.spinToken;
				break;
			// Prize names ending in _a, _b and _c map to color index 0, 1 and 2, the same indices
			// TickPrizes draws into color.
			case "1_candy_a":
				prefab = coinRefData.prizeOne[0];
				break;
			case "2_puppy_a":
				prefab = coinRefData.prizeTwo[0];
				break;
			case "3_boomBox_a":
				prefab = coinRefData.prizeThree[0];
				break;
			case "4_chocolates_a":
				prefab = coinRefData.prizeFour[0];
				break;
			case "5_penguin_a":
				prefab = coinRefData.prizeFive[0];
				break;
			case "6_clock_a":
				prefab = coinRefData.prizeSix[0];
				break;
			case "7_panda_a":
				prefab = coinRefData.prizeSeven[0];
				break;
			case "8_car_a":
				prefab = coinRefData.prizeEight[0];
				break;
			case "9_monkey_a":
				prefab = coinRefData.prizeNine[0];
				break;
			case "10_jester_a":
				prefab = coinRefData.prizeTen[0];
				break;
			case "1_candy_b":
				prefab = coinRefData.prizeOne[1];
				break;
			case "2_puppy_b":
				prefab = coinRefData.prizeTwo[1];
				break;
			case "3_boomBox_b":
				prefab = coinRefData.prizeThree[1];
				break;
			case "4_chocolates_b":
				prefab = coinRefData.prizeFour[1];
				break;
			case "5_penguin_b":
				prefab = coinRefData.prizeFive[1];
				break;
			case "6_clock_b":
				prefab = coinRefData.prizeSix[1];
				break;
			case "7_panda_b":
				prefab = coinRefData.prizeSeven[1];
				break;
			case "8_car_b":
				prefab = coinRefData.prizeEight[1];
				break;
			case "9_monkey_b":
				prefab = coinRefData.prizeNine[1];
				break;
			case "10_jester_b":
				prefab = coinRefData.prizeTen[1];
				break;
			case "1_candy_c":
				prefab = coinRefData.prizeOne[2];
				break;
			case "2_puppy_c":
				prefab = coinRefData.prizeTwo[2];
				break;
			case "3_boomBox_c":
				prefab = coinRefData.prizeThree[2];
				break;
			case "4_chocolates_c":
				prefab = coinRefData.prizeFour[2];
				break;
			case "5_penguin_c":
				prefab = coinRefData.prizeFive[2];
				break;
			case "6_clock_c":
				prefab = coinRefData.prizeSix[2];
				break;
			case "7_panda_c":
				prefab = coinRefData.prizeSeven[2];
				break;
			case "8_car_c":
				prefab = coinRefData.prizeEight[2];
				break;
			case "9_monkey_c":
				prefab = coinRefData.prizeNine[2];
				break;
			case "10_jester_c":
				prefab = coinRefData.prizeTen[2];
				break;
			default:
				Debug.Log("Attempt to load unknown prefab name:" + prefabName);
				break;
		}
		return prefab;
	}
	
	
	
	
	/// <summary>
	/// Spawns a registered item at an exact pose, keeping its eCoinLand, and adds the special spawn
	/// effect and sound.
	/// </summary>
	public static void TutorialSpecialSpawn(GameObject prefab, Vector3 position, Vector3 rotation){
		
		Quaternion rot = Quaternion.Euler(rotation);
		GameObject instance = DoSpawn(prefab, position, rot);
		
		GameObject special_spawn = (GameObject)GameObject.Instantiate(coinRefData.pfx_special_spawn, instance.transform.position, Quaternion.Euler(0,0,0));
		special_spawn.transform.parent = instance.transform;
		
		cAudio.PlaySound(cAudio.Sound.specialAppear);
	}
	
	
	
	public static void MagnetSpawn(){
		
	}
	
	
	/// <summary>
	/// Runs at most once per zombieCheckInterval. If the live item count reaches zombieTrigger, it
	/// hands all but zombieLeaveCoins of the live small coins to the helper. For example, with 40
	/// live items, a trigger of 30, 25 small coins and 20 to leave, 5 random small coins are
	/// zombified.
	/// </summary>
	public static void TickZombies(){
		
		if(Time.time - zombieCheckStamp < gSimulation.zombieCheckInterval){
			return;
		}
		
		// The stamp is set before the thresholds are checked, so a scan that finds too few items
		// still waits a full interval.
		zombieCheckStamp = Time.time;
		
		
		List<mTableInstance> found = new List<mTableInstance>(); // small coins only
		
		int count = 0;
		foreach (mTableInstance ti in gSimulation.tableItems){
			if(ti.instance != null){
				if(ti.tag == "smallCoin"){
					found.Add(ti);
				}
				// Every live item counts toward the trigger, but only items tagged "smallCoin" can
				// be taken.
				count++;
			}
		}
		
		if(count < gSimulation.zombieTrigger){
			return;
		}
		
		int stealCount = found.Count - gSimulation.zombieLeaveCoins;
		if(stealCount <= 0){
			return;
		}
		
		Debug.Log("ZOMBIE TIME! coins to steal= " + stealCount + "cleanup list=" + found.Count);
		
		List<GameObject> zombies = new List<GameObject>();
		for(int x = 0; x < stealCount; x++){
			int index = UnityEngine.Random.Range(0, found.Count);
			zombies.Add( found[ index ].instance );
			// Removing each pick keeps one coin from being chosen twice.
			found.RemoveAt(index);
		}
		
		// Any visible warning is hidden once the coins have been handed over.
		helper.Zombify(zombies);
		HideZombieWarning();
		
	}
	
	
	/// <summary>
	/// True for the eight special coin tags listed. "magnetCoin" is not among them, so
	/// RegisterSpawn handles magnets before reaching this check.
	/// </summary>
	public static bool isSpecialCoin(string tag){
		
		if(
			tag == "premiumCoin" 	||
			tag == "xpCoin" 		||
			tag == "karmaCoin" 		||
			tag == "prizeCoin" 		||
			tag == "blitzCoin" 		||
			tag == "jokerCoin" 		||
			tag == "portalCoin" 	||
			tag == "cometCoin" 
			){
					return true;
			}
			return false;
	}
	
	
	/// <summary>
	/// Shows the warning outside tutorial mode unless it is already up, and starts a coroutine on
	/// cHud.refs that hides it after 3 s.
	/// </summary>
	public static void ShowZombieWarning(){
		
		if(zombieWarningShown == false && gPlayer.data.inTutorialMode == false){
			zombieWarningShown = true;
			NGUITools.SetActiveSelf(helper.zombieWarning, true);
			cHud.refs.StartCoroutine( waitAndHideZombieWarning() );
		}
	}
	
	
	/// <summary>
	/// The flag check makes repeated calls harmless, whether they come from TickZombies or the
	/// coroutine.
	/// </summary>
	private static void HideZombieWarning(){
		
		if(zombieWarningShown == true){
			zombieWarningShown = false;
			NGUITools.SetActiveSelf(helper.zombieWarning, false);
		}
	}
	
	
	/// <summary>
	/// WaitForSeconds counts scaled game time, so the 3 s delay stretches or shrinks with
	/// Time.timeScale.
	/// </summary>
	private static IEnumerator waitAndHideZombieWarning(){
		
		yield return new WaitForSeconds(3);
		
		HideZombieWarning();
	}
	
}
