/*
 * Handles objects that fall into a collection trigger: each entering object is sorted by tag,
 * passed to a matching cBanker method along with a 0 to 1 position ratio, and destroyed. Prizes
 * take their own path, which guards against double collection, updates table counts, asks
 * IsPrizeNeeded whether this prize finishes an upgrade recipe, spawns a floating copy through
 * SpawnDummyPrize and may unlock an achievement. IsPrizeNeeded stores dialog data in
 * tempRecipeDialogInfo and sets recipeCompleted, and OnTriggerEnter shows that dialog at the end
 * of a later non-prize pass and clears the flag. Awake must run first so that SpawnDummyPrize has
 * its prefab references.
 */
using UnityEngine;

//*************************************************************************************************
//eoCoinCollected.cs
//Written: ????????
//This is the base coin collection script, It used by coins and power ups
//It determines what was collected and triggers the appropriate code.
//*************************************************************************************************
public class eObjectCollected : MonoBehaviour 
{
	/// <summary>
	/// Set by IsPrizeNeeded when a collected prize completes a recipe; read and cleared at the end
	/// of OnTriggerEnter, which then shows the stored dialog.
	/// </summary>
	private bool recipeCompleted = false;
	/// <summary>
	/// Holder of the inactive prize prefabs, found in Awake and used by SpawnDummyPrize.
	/// </summary>
	private pInactiveReferences inactiveRefs;
	/// <summary>
	/// Icon names for the coin upgrade slots, indexed by slot number in IsPrizeNeeded; the karma
	/// and special arrays below do the same for their loops.
	/// </summary>
	string[] recipecompleteCoins = {"img_icon_coin_1","img_icon_coin_2","img_icon_coin_3","img_icon_coin_4","img_icon_coin_5","img_icon_coin_6","img_icon_coin_7","img_icon_coin_8","img_icon_coin_9","img_icon_coin_10"};
	string[] recipecompleteKarmaCoins = {"img_icon_karma_1","img_icon_karma_2","img_icon_karma_3","img_icon_karma_4","img_icon_karma_5"};
	string[] recipecompleteSpecialCoins = {"img_icon_special_1","img_icon_special_2","img_icon_special_3","img_icon_special_4"};
	/// <summary>
	/// Camera position per slot, copied into the dialog info; karma and special slots above index 2
	/// replace it with 820.
	/// </summary>
	float[] cameraPositionForSlots = {1200f,960f,720f,470f,215f,-30f,-280f,-540f,-680f,-680f};
	/// <summary>
	/// Display labels paired by index with the icon arrays above, for coin, karma and special slots
	/// respectively.
	/// </summary>
	string[] recipecompleteCoinText = {"大洋","经验币","疯狂吸铁币","技能恢复币","金币雨","金币流星","传送门","奖品币","钞票兑换币","小丑币"};
	string[] recipecompleteKarmaText = {"盾形墙","震几下","超级推","法克大炮","法克大炮"};
	string[] recipecompleteSpecialText = {"金币生产速度","金库容量","获取奖品的运气","获取魔法金币的运气"};

	/// <summary>
	/// Dialog data for the last completed recipe, kept until OnTriggerEnter passes it to
	/// cHudDialogs.
	/// </summary>
	mRecipeCompleteDialogInfo tempRecipeDialogInfo = new mRecipeCompleteDialogInfo();
	
	void Awake()
	{
		// GameObject.Find only finds active objects, so the scene must hold an active object named
		// InactiveReferences with a pInactiveReferences component for this lookup to succeed.
		inactiveRefs = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
	}
	
	//=============================
	//OnTriggerEnter
	//=============================
	protected void OnTriggerEnter(Collider other)
	{
		if (other.gameObject == null) return;
		
		// ClosestPointOnBounds returns the other object's position itself when it lies inside this
		// trigger's bounds and the nearest point on them otherwise, so the x value stays within
		// the bounds.
		Vector3 closestPoint = collider.ClosestPointOnBounds(other.transform.position);
		// Ratio across the trigger's width, 1 at the minimum-x edge and 0 at the maximum-x edge:
		// with bounds min x -2, width 4 and closest x 1, the fraction is (1 - -2) / 4 = 0.75,
		// giving 0.25.
		float percentage = (1f - ((closestPoint.x - collider.bounds.min.x) / collider.bounds.size.x));

		// Each tag goes to its own cBanker method with the same ratio; only small and burnt coins
		// also play the collect sound here. Tags that match nothing, PostCard included, still
		// reach the destroy step below.
		if(other.gameObject.tag=="smallCoin" || other.gameObject.tag=="burntCoin")
		{
			cBanker.CollectCoin(percentage);
			cAudio.PlaySound(cAudio.Sound.coinCollect);
		}
		else if(other.gameObject.tag=="bonusCoin")
		{
			cBanker.CollectBonusCoin(percentage);
		}
		else if(other.gameObject.tag=="premiumCoin")
		{
			cBanker.CollectPremiumCoin(percentage);
		}
		else if(other.gameObject.tag=="xpCoin")
		{
			cBanker.CollectXPCoin(percentage);
		}
		else if(other.gameObject.tag=="karmaCoin")
		{
			cBanker.CollectKarmaCoin(percentage);
		}
		else if(other.gameObject.tag=="prizeCoin")
		{
			cBanker.CollectPrizeCoin(percentage);
		}
		else if(other.gameObject.tag=="blitzCoin")
		{
			cBanker.CollectBlitzCoin(percentage);
		}
		else if(other.gameObject.tag=="jokerCoin")
		{
			cBanker.CollectJokerCoin(percentage);
		}
		else if(other.gameObject.tag=="prize")
		{
			// Objects tagged as prizes are expected to carry pOriginalPrizeState; its id and color
			// drive the recipe check, the banking call and the dummy copy.
			pOriginalPrizeState prize = other.gameObject.GetComponent<pOriginalPrizeState>();
						
			//figure out if we should collect or throw this away
			if(prize.ignoreTrigger)
				return;
			// Marked before any other work, so a second trigger contact with the same prize
			// returns at the check above instead of being counted twice.
			prize.ignoreTrigger = true;
						
			//lower prize on table count
			gSimulation.tablePrizeCount--;

			//play a sound
			cAudio.PlaySound(cAudio.Sound.applause);
							
			//show the plus one
			other.gameObject.GetComponent<PrizeFloatAway>().enabled = true;
			
			//is this prize needed for coin lab upgrade
			if (!gSimulation.isRecipeCompleted && cUI.activeId != cUI.UI.coinLab) 
			{
				// Called only while no recipe completion is pending and the coin lab screen is not
				// open. It runs before cBanker.CollectPrize, and IsPrizeNeeded adds one to the
				// stored unconsumed count to include the prize being collected.
				IsPrizeNeeded (prize);
			}
			
			cBanker.CollectPrize(prize.id, prize.color, percentage);
			
			//spawn a dummy prize that will falter down
			SpawnDummyPrize(prize.id, prize.color, other.transform.position, other.transform.rotation);
			//kill the collected prize
			Destroy(other.gameObject);
			
			// Unlocks the Prize Noble achievement once the three prize10 totals reach 10 combined.
			// The flag ensures this runs only once.
			if(gPlayer.dataExt.achievements[gConstants.kPrizeNoble]==gConstants.kAchievementLocked && gPlayer.data.prize10[0].totalCount + gPlayer.data.prize10[1].totalCount + gPlayer.data.prize10[2].totalCount >= 10)
			{
				Debug.Log("prize noble achievement is unLocked.....");
				gPlayer.dataExt.achievements[gConstants.kPrizeNoble] = gConstants.kAchievementUnLocked;
			}
			// Returning here makes the prize skip the special-coin count, the later Destroy and
			// the dialog check, so a completion flagged by IsPrizeNeeded appears on this
			// collector's next non-prize trigger.
			return;
		}
		else if(other.gameObject.tag=="portalCoin")
		{
			cBanker.CollectPortalCoin(percentage);
		}
		else if(other.gameObject.tag=="cometCoin")
		{
			cBanker.CollectCometCoin(percentage);
		}
		else if(other.gameObject.tag=="spinToken")
		{
			cBanker.CollectSpinToken(percentage);
			// Spin tokens also lower the table's spin token count.
			gSimulation.spinTokenCount--;
		}
		else if(other.gameObject.tag=="PostCard")
		{
		}

		// Special coins, as judged by cSpawner from the tag, lower the table's special coin count
		// whichever non-prize branch handled them.
		if (cSpawner.isSpecialCoin(other.gameObject.tag)) 
		{
			gSimulation.tableSpecialCoinCount--;
		}

		//kill the current collectable
		Destroy(other.gameObject);
		
		// Shows the pending recipe dialog and clears the flag, so later triggers do not show it
		// again.
		if(recipeCompleted){
			recipeCompleted = false;
			cHudDialogs.ShowRecipeCompleteDialog(tempRecipeDialogInfo);
		}
	}

	//=============================
	//IsPrizeNeeded
	//=============================
	private bool IsPrizeNeeded(pOriginalPrizeState prize)
	{
		int playerPrizeCount = 0;
		int coinLevel = 0;
		// The info is filled for every slot whose recipe uses this prize and written to
		// gSimulation.recipeCompleteInfo even when that recipe is not yet complete, so a search
		// with no completion leaves the values of the last such slot there.
		mRecipeCompleteDialogInfo recipeCompleteInfo = new mRecipeCompleteDialogInfo();
		// Coin slots are scanned first, then karma, then special; the first completed recipe
		// returns true and ends the search, so earlier slots take precedence.
		for (int i=0; i<gConstants.kSizeCoinUpgrades; ++i) 
		{
			coinLevel = cCoinLab.GetLevelByCoinSlot (i);
			// A slot at level 10 or more has nothing left to research, so it is skipped.
			if (coinLevel >= 10) {
				continue;
			}
			// Recipe looked up by the slot's upgrade id and its current level.
			mRecipe recipe = cData.GetRecipeForCoinUpgrade (cCoinLab.GetIdByCoinSlot (i), coinLevel);
			mRecipe tempRecipe = recipe;
			// A slot is examined only if one of its recipe's three prize ids is this prize.
			if (recipe.prize1 == prize.id || recipe.prize2 == prize.id || recipe.prize3 == prize.id) 
			{
				// One is added to the stored unconsumed count to include the prize being collected
				// now.
				playerPrizeCount = cData.GetUnconsumedPrizeCount (prize.id, prize.color)+1;
				recipeCompleteInfo.coinIcon = recipecompleteCoins[i];
				recipeCompleteInfo.coinText = recipecompleteCoinText[i];
				recipeCompleteInfo.slot = i;
				recipeCompleteInfo.cameraPosition = cameraPositionForSlots[i];
				recipeCompleteInfo.upgradeType = mRecipeCompleteDialogInfo.UpgradeType.chip;
				gSimulation.recipeCompleteInfo = recipeCompleteInfo;
				
				// Each recipe position accepts one color only: prize1 needs color 0, prize2 color
				// 1, prize3 color 2. For example, a prize1Count of 3 with 2 stored gives 2 + 1 - 3
				// = 0, which passes. The three branches form one else-if chain, so for a given
				// slot only the first position that passes is tried.
				if (recipe.prize1 == prize.id && prize.color==0 && playerPrizeCount-recipe.prize1Count >= 0) 
				{
					// The need for this prize is lowered by one before asking
					// cCoinLab.PlayerHasItems, so the prize in hand counts as already owned; in
					// the example the count goes from 3 to 2.
					tempRecipe.prize1Count--;
					if (cCoinLab.PlayerHasItems (tempRecipe)) 
					{
						// Saves the dialog data for OnTriggerEnter. While
						// gSimulation.isRecipeCompleted stays true, OnTriggerEnter skips this
						// method for later prizes.
						tempRecipeDialogInfo = recipeCompleteInfo;
						recipeCompleted = true;
						Debug.Log("required Recipe     1st Prize : "+recipe.prize1+"count "+recipe.prize1Count+"   2nd prize : "+recipe.prize2+"count "+recipe.prize2Count+"   3rd prize : "+recipe.prize3+"count "+recipe.prize3Count);
						Debug.Log("Coin recipe completed for slot"+i+"slot level"+coinLevel+" collected prize id : "+prize.id+" and color: "+prize.color+".............");
						gSimulation.isRecipeCompleted = true;
						return true;
					}
				}
				else if (recipe.prize2 == prize.id && prize.color==1 && playerPrizeCount-recipe.prize2Count >= 0) 
				{
					tempRecipe.prize2Count--;
					if (cCoinLab.PlayerHasItems (tempRecipe)) 
					{
						tempRecipeDialogInfo = recipeCompleteInfo;
						recipeCompleted = true;
						Debug.Log("required Recipe     1st Prize : "+recipe.prize1+"count "+recipe.prize1Count+"   2nd prize : "+recipe.prize2+"count "+recipe.prize2Count+"   3rd prize : "+recipe.prize3+"count "+recipe.prize3Count);
						Debug.Log("recipe completed for slot "+i+"slot level"+coinLevel+" collected prize id : "+prize.id+" and color: "+prize.color+".............");
						gSimulation.isRecipeCompleted = true;
						return true;
					}
				}
				else if (recipe.prize3 == prize.id && prize.color==2 && playerPrizeCount-recipe.prize3Count >= 0) 
				{
					tempRecipe.prize3Count--;
					if (cCoinLab.PlayerHasItems (tempRecipe)) 
					{
						tempRecipeDialogInfo = recipeCompleteInfo;
						recipeCompleted = true;
						Debug.Log("required Recipe     1st Prize : "+recipe.prize1+"count "+recipe.prize1Count+"   2nd prize : "+recipe.prize2+"count "+recipe.prize2Count+"   3rd prize : "+recipe.prize3+"count "+recipe.prize3Count);
						Debug.Log("recipe completed for slot "+i+"slot level"+coinLevel+" collected prize id : "+prize.id+" and color: "+prize.color+".............");
						gSimulation.isRecipeCompleted = true;
						return true;
					}
				}
			}
		}
		// Karma slots follow the same matching rules as the coin slots, with their own level, id
		// and recipe lookups.
		for (int i=0; i<gConstants.kSizeKarmaUpgrades; ++i) 
		{
			coinLevel = cCoinLab.GetLevelByKarmaSlot (i);
			
			if(coinLevel >= 10)
			{
				continue;
			}
			mRecipe recipe = cData.GetRecipeForKarmaUpgrade (cCoinLab.GetIdByKarmaSlot (i), coinLevel);
			mRecipe tempRecipe = recipe;
			if (recipe.prize1 == prize.id || recipe.prize2 == prize.id || recipe.prize3 == prize.id) 
			{
				playerPrizeCount = cData.GetUnconsumedPrizeCount (prize.id, prize.color)+1;
				recipeCompleteInfo.coinIcon = recipecompleteKarmaCoins[i];
				recipeCompleteInfo.coinText = recipecompleteKarmaText[i];
				recipeCompleteInfo.slot = i;
				recipeCompleteInfo.cameraPosition = cameraPositionForSlots[i];
				// Karma slots above index 2 use a fixed camera position of 820 instead of the
				// per-slot table.
				if(i>2)
					recipeCompleteInfo.cameraPosition = 820; 
				recipeCompleteInfo.upgradeType = mRecipeCompleteDialogInfo.UpgradeType.karma;
				gSimulation.recipeCompleteInfo = recipeCompleteInfo;
				
				if (recipe.prize1 == prize.id && prize.color==0 && playerPrizeCount-recipe.prize1Count >= 0) 
				{
					tempRecipe.prize1Count--;
					if (cCoinLab.PlayerHasItems (tempRecipe)) 
					{
						tempRecipeDialogInfo = recipeCompleteInfo;
						recipeCompleted = true;
						Debug.Log("required Recipe     1st Prize : "+recipe.prize1+"count "+recipe.prize1Count+"   2nd prize : "+recipe.prize2+"count "+recipe.prize2Count+"   3rd prize : "+recipe.prize3+"count "+recipe.prize3Count);
						Debug.Log("karma recipe completed for slot positionY "+cameraPositionForSlots[i]+"slot level"+coinLevel+" collected prize id : "+prize.id+" and color: "+prize.color+".............");
						gSimulation.isRecipeCompleted = true;
						return true;
					}
				}
				else if (recipe.prize2 == prize.id && prize.color==1 && playerPrizeCount-recipe.prize2Count >= 0) 
				{
					tempRecipe.prize2Count--;
					if (cCoinLab.PlayerHasItems (tempRecipe)) 
					{
						tempRecipeDialogInfo = recipeCompleteInfo;
						recipeCompleted = true;
						Debug.Log("required Recipe     1st Prize : "+recipe.prize1+"count "+recipe.prize1Count+"   2nd prize : "+recipe.prize2+"count "+recipe.prize2Count+"   3rd prize : "+recipe.prize3+"count "+recipe.prize3Count);
						Debug.Log("karma recipe completed for slot "+i+"slot level"+coinLevel+" collected prize id : "+prize.id+" and color: "+prize.color+".............");
						gSimulation.isRecipeCompleted = true;
						return true;
					}
				}
				else if (recipe.prize3 == prize.id && prize.color==2 && playerPrizeCount-recipe.prize3Count >= 0) 
				{
					tempRecipe.prize3Count--;
					if (cCoinLab.PlayerHasItems (tempRecipe)) 
					{
						tempRecipeDialogInfo = recipeCompleteInfo;
						recipeCompleted = true;
						Debug.Log("required Recipe     1st Prize : "+recipe.prize1+"count "+recipe.prize1Count+"   2nd prize : "+recipe.prize2+"count "+recipe.prize2Count+"   3rd prize : "+recipe.prize3+"count "+recipe.prize3Count);
						Debug.Log("karma recipe completed for slot "+i+"slot level"+coinLevel+" collected prize id : "+prize.id+" and color: "+prize.color+".............");
						gSimulation.isRecipeCompleted = true;
						return true;
					}
				}
			}
		}
		
		// Special slots repeat the same rules with the special icon and label arrays.
		for (int i=0; i<gConstants.kSizeSpecialUpgrades; ++i) 
		{
			coinLevel = cCoinLab.GetLevelBySpecialSlot (i);
			
			if(coinLevel >= 10)
			{
				continue;
			}
			mRecipe recipe = cData.GetRecipeForSpecialUpgrade (cCoinLab.GetIdBySpecialSlot (i), coinLevel);
			mRecipe tempRecipe = recipe;
			if (recipe.prize1 == prize.id || recipe.prize2 == prize.id || recipe.prize3 == prize.id) 
			{
				playerPrizeCount = cData.GetUnconsumedPrizeCount (prize.id, prize.color)+1;
				recipeCompleteInfo.coinIcon = recipecompleteSpecialCoins[i];
				recipeCompleteInfo.coinText = recipecompleteSpecialText[i];
				recipeCompleteInfo.slot = i;
				recipeCompleteInfo.cameraPosition = cameraPositionForSlots[i];
				// As with karma, special slots above index 2 use 820.
				if(i>2)
					recipeCompleteInfo.cameraPosition = 820; 
				recipeCompleteInfo.upgradeType = mRecipeCompleteDialogInfo.UpgradeType.special;
				gSimulation.recipeCompleteInfo = recipeCompleteInfo;
				
				if (recipe.prize1 == prize.id && prize.color==0 && playerPrizeCount-recipe.prize1Count >= 0) 
				{
					tempRecipe.prize1Count--;
					if (cCoinLab.PlayerHasItems (tempRecipe)) 
					{
						tempRecipeDialogInfo = recipeCompleteInfo;
						recipeCompleted = true;
						Debug.Log("required Recipe     1st Prize : "+recipe.prize1+"count "+recipe.prize1Count+"   2nd prize : "+recipe.prize2+"count "+recipe.prize2Count+"   3rd prize : "+recipe.prize3+"count "+recipe.prize3Count);
						Debug.Log("special recipe completed for slot positionY "+cameraPositionForSlots[i]+"slot level"+coinLevel+" collected prize id : "+prize.id+" and color: "+prize.color+".............");
						gSimulation.isRecipeCompleted = true;
						return true;
					}
				}
				else if (recipe.prize2 == prize.id && prize.color==1 && playerPrizeCount-recipe.prize2Count >= 0) 
				{
					tempRecipe.prize2Count--;
					if (cCoinLab.PlayerHasItems (tempRecipe)) 
					{
						tempRecipeDialogInfo = recipeCompleteInfo;
						recipeCompleted = true;
						Debug.Log("required Recipe     1st Prize : "+recipe.prize1+"count "+recipe.prize1Count+"   2nd prize : "+recipe.prize2+"count "+recipe.prize2Count+"   3rd prize : "+recipe.prize3+"count "+recipe.prize3Count);
						Debug.Log("special recipe completed for slot "+i+"slot level"+coinLevel+" collected prize id : "+prize.id+" and color: "+prize.color+".............");
						gSimulation.isRecipeCompleted = true;
						return true;
					}
				}
				else if (recipe.prize3 == prize.id && prize.color==2 && playerPrizeCount-recipe.prize3Count >= 0) 
				{
					tempRecipe.prize3Count--;
					if (cCoinLab.PlayerHasItems (tempRecipe)) 
					{
						tempRecipeDialogInfo = recipeCompleteInfo;
						recipeCompleted = true;
						Debug.Log("required Recipe     1st Prize : "+recipe.prize1+"count "+recipe.prize1Count+"   2nd prize : "+recipe.prize2+"count "+recipe.prize2Count+"   3rd prize : "+recipe.prize3+"count "+recipe.prize3Count);
						Debug.Log("special recipe completed for slot "+i+"slot level"+coinLevel+" collected prize id : "+prize.id+" and color: "+prize.color+".............");
						gSimulation.isRecipeCompleted = true;
						return true;
					}
				}
			}
		}
		// This prize completes no slot's recipe; recipeCompleted and tempRecipeDialogInfo keep
		// their previous values.
		return false;
	}
	
	//=============================
	//SpawnDummyPrize
	//=============================
	private void SpawnDummyPrize(int prizeId, int color, Vector3 position, Quaternion rotation)
	{
		GameObject obj = null;
		
		// Prize ids 1 to 10 pick the matching prefab array on inactiveRefs, and the color indexes
		// into it; the copy is created at the collected prize's position and rotation.
		if(prizeId==1)
		{
			obj = (GameObject)Instantiate(inactiveRefs.prizeOne[color], position, rotation);
		}
		else if(prizeId==2)
		{
			obj = (GameObject)Instantiate(inactiveRefs.prizeTwo[color], position, rotation);
		}
		else if(prizeId==3)
		{
			obj = (GameObject)Instantiate(inactiveRefs.prizeThree[color], position, rotation);
		}
		else if(prizeId==4)
		{
			obj = (GameObject)Instantiate(inactiveRefs.prizeFour[color], position, rotation);
		}
		else if(prizeId==5)
		{
			obj = (GameObject)Instantiate(inactiveRefs.prizeFive[color], position, rotation);
		}
		else if(prizeId==6)
		{
			obj = (GameObject)Instantiate(inactiveRefs.prizeSix[color], position, rotation);
		}
		else if(prizeId==7)
		{
			obj = (GameObject)Instantiate(inactiveRefs.prizeSeven[color], position, rotation);
		}
		else if(prizeId==8)
		{
			obj = (GameObject)Instantiate(inactiveRefs.prizeEight[color], position, rotation);
		}
		else if(prizeId==9)
		{
			obj = (GameObject)Instantiate(inactiveRefs.prizeNine[color], position, rotation);
		}
		else if(prizeId==10)
		{
			obj = (GameObject)Instantiate(inactiveRefs.prizeTen[color], position, rotation);
		}
		
		// Enables the float-away behavior on the copy, as was done for the original before it was
		// destroyed.
		obj.gameObject.GetComponent<PrizeFloatAway>().enabled = true;
	}
}
