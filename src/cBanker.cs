using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The bank: every coin the player drops and everything that falls into the collector goes through
/// here, with its coins, XP, karma, dollars, spawns, counters, sounds and tutorial triggers. It also
/// refills the drop limiter and regenerates coins over time.
/// </summary>
public static class cBanker
{
	public static void DropCoin()
	{
		cHud.SetCoinText(cData.SubCoins(1).ToString());
		cData.DecLimiter();
		cHud.UpdateLimiterIcons(gSimulation.limiterCount);
		gSimulation.coinsDropped++;
		cTutorial.TriggerCallback(cTutorial.Trigger.coinDropped);
	}

	public static void CollectCoin(float percentage)
	{
		gSimulation.coinsBanked++;
		if (cStats.isAutomationOn) cStats.stats.coinsBanked++;
		cHud.SetCoinText(cData.AddCoins(1).ToString());
		cHud.GlowCoinCounter();
		cData.AddCoinScore(1);
		cHud.UpdateCoinScore();
		UpdateXP(cData.AddBasicCoinCollectXP());
		cBlastOuts.Show(cBlastOuts.Kind.coin, 1, percentage);
	}

	/// <summary>
	/// Bonus coins are the gold bars that pay for quest cells.
	/// </summary>
	public static void CollectBonusCoin(float percentage)
	{
		int bonusCoins = cData.GetCoinsForBonusCoin();
		gPlayer.dataExt.bonusCoins += bonusCoins;
		if (cStats.isAutomationOn) cStats.stats.bonusCoinsBanked += bonusCoins;
		cHud.UpdateGoldBarCount();
		CollectSpecial(cBlastOuts.Kind.bonusCoin, bonusCoins, percentage, cAudio.Sound.bonusCoins);
	}

	public static void CollectPremiumCoin(float percentage)
	{
		int dollars = cData.GetDollarsForPremiumCoin();
		cData.AddDollars(dollars);
		if (cStats.isAutomationOn) cStats.stats.partyBucks += dollars;
		CollectSpecial(cBlastOuts.Kind.premiumCoin, dollars, percentage, cAudio.Sound.dollarCoin);
	}

	public static void CollectXPCoin(float percentage)
	{
		int xp = cData.GetXPForXPCoin();
		UpdateXP(cData.AddXPCoinCollectXP(xp));
		cBlastOuts.Show(cBlastOuts.Kind.xpCoin, xp, percentage);
		cAudio.PlaySound(cAudio.Sound.xpCoin);
	}

	public static void CollectKarmaCoin(float percentage)
	{
		float karma = cData.GetKarmaForKarmaCoin();
		cData.AddKarma(karma);
		cHud.UpdateKarmaFill();
		cHud.GlowKarmaBar();
		UpdateXP(cData.AddSpecialCollectionXP());
		cBlastOuts.Show(cBlastOuts.Kind.karmaCoin, (int)karma, percentage);
	}

	public static void CollectPrizeCoin(float percentage)
	{
		List<int> prizeIds = cData.GetPrizeIdsForPrizeCoin();
		cSpawner.MultiPrizeSpawn(prizeIds);
		CollectSpecial(cBlastOuts.Kind.prizeCoin, prizeIds.Count, percentage, cAudio.Sound.prizeCollectCheer);
	}

	public static void CollectBlitzCoin(float percentage)
	{
		int coins = cData.GetCoinsForBlitzCoin();
		cSpawner.MultiBlitzSpawn(coins);
		CollectSpecial(cBlastOuts.Kind.blitzCoin, coins, percentage, cAudio.Sound.blitzCoin);
	}

	public static void CollectJokerCoin(float percentage)
	{
		List<int> coinIds = cData.GetCoinIdsForJokerCoin();
		cSpawner.MultiSpecialSpawn(coinIds);
		CollectSpecial(cBlastOuts.Kind.jokerCoin, coinIds.Count, percentage, cAudio.Sound.jokerCoin);
	}

	public static void CollectPortalCoin(float percentage)
	{
		float seconds = cData.GetTimeForPortalCoin();
		cTable.ActivatePortal(seconds);
		CollectSpecial(cBlastOuts.Kind.portalCoin, (int)seconds, percentage, cAudio.Sound.portalCoin);
	}

	/// <summary>
	/// The comet coin's level is the number of comets that fall. The tutorial waits on a first and
	/// then a second comet coin, in different steps.
	/// </summary>
	public static void CollectCometCoin(float percentage)
	{
		int comets = cData.GetLevelForCometCoin();
		cTable.SpawnComet(comets);
		CollectSpecial(cBlastOuts.Kind.cometCoin, comets, percentage, cAudio.Sound.cometHorn);
		cTutorial.TriggerCallback(cTutorial.Trigger.cometCoinDropped);
		cTutorial.TriggerCallback(cTutorial.Trigger.secondCometCoinDropped);
	}

	public static void CollectSpinToken(float percentage)
	{
		cData.AddSpinTokens(1);
		cHud.setSpinTokens();
		cWheel.RefreshTokenDisplay();
		cBlastOuts.Show(cBlastOuts.Kind.spinToken, 1, percentage);
		cAudio.PlaySound(cAudio.Sound.spinTokenCollect);
	}

	public static void CollectPrize(int prizeId, int colorIx, float percentage)
	{
		cData.AddPrize(prizeId, colorIx);
		cBlastOuts.Show(cBlastOuts.Kind.prizeWon, 1, percentage);
		cTutorial.TriggerCallback(cTutorial.Trigger.prizeDropped);
	}

	/// <summary>
	/// A plain coin that falls off the side is not banked, but feeds the karma meter.
	/// </summary>
	public static void CollectSideKarma()
	{
		gSimulation.coinsGuttered++;
		if (cStats.isAutomationOn) cStats.stats.coinsGuttered++;
		cData.AddKarma(gEconomy.generalSettings.coinsToKarma);
		cHud.UpdateKarmaFill();
	}

	/// <summary>
	/// Adds the karma after delay seconds, so the meter fills once the dialog that asked for it shows.
	/// </summary>
	public static void ExecAddKarma(float amount, float delay)
	{
		cHud.refs.StartCoroutine(AddKarmaAfter(amount, delay));
	}

	private static IEnumerator AddKarmaAfter(float amount, float delay)
	{
		yield return new WaitForSeconds(delay);
		cData.AddKarma(amount);
		cHud.UpdateKarmaFill();
	}

	/// <summary>
	/// No XP is added while the level-up dialog opens.
	/// </summary>
	public static void MuteXP()
	{
		gSimulation.xpMuteStamp = Time.time;
	}

	public static void TickLimiter()
	{
		if (cData.UpdateLimiter())
		{
			cHud.UpdateLimiterIcons(gSimulation.limiterCount);
		}
	}

	/// <summary>
	/// Once a second: counts down to the next regenerated coin, and at zero adds one coin unless the
	/// coins are at the regen limit. The HUD follows only on the main menu.
	/// </summary>
	public static void TickRegenCounter()
	{
		int before = gSimulation.regenTimer;
		int timer = cData.DecRegenTimer();
		bool onHud = cUI.activeId == cUI.UI.mainMenu;
		if (timer > before)
		{
			if (gPlayer.data.coins < cData.GetRegenMax())
			{
				int coins = cData.AddCoins(1);
				if (onHud)
				{
					cHud.SetCoinText(coins.ToString());
					cHud.PlayRegenAnimation();
				}
			}
			else if (onHud)
			{
				cHud.PlayRegenAnimationMax();
			}
		}
		if (onHud)
		{
			cHud.regenText.text = timer.ToString();
		}
	}

	private static void CollectSpecial(cBlastOuts.Kind kind, int amount, float percentage, cAudio.Sound sound)
	{
		UpdateXP(cData.AddSpecialCollectionXP());
		cBlastOuts.Show(kind, amount, percentage);
		cAudio.PlaySound(sound);
	}

	private static void UpdateXP(bool levelUp)
	{
		if (levelUp)
		{
			cHud.LevelUp(gPlayer.data.level.ToString());
		}
		cHud.UpdateXP();
	}
}
