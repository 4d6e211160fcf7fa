/*
 * Drives the coin table through text commands and checks the printed output: drops from taps, the
 * drop limiter, banking of each coin kind, XP and level-ups, prize recipes, karma, the portal,
 * coin regeneration and a long drop run. Times and Spawn build command sequences that tests pass
 * to Session together with fixed command arrays, and LevelUpFrom combines both into one level-up
 * script. Each test makes its own Game, so a test depends only on the start state and its own
 * commands.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static Game;

public class TableTests
{
	/// <summary>
	/// Repeats the whole command group n times in order, so Times(2, "a", "b") yields a, b, a, b,
	/// and an n of zero yields nothing.
	/// </summary>
	static IEnumerable<string> Times(int n, params string[] commands)
	{
		return Enumerable.Repeat(commands, n).SelectMany(c => c);
	}

	/// <summary>Puts one of each named dev-spawner coin on the table, through the game's spawner screen.</summary>
	static IEnumerable<string> Spawn(params string[] spawnButtons)
	{
		// Each button is followed by a placement click, SpawnDROP for names starting with
		// SpawnPuppy and SpawnRAND for the rest, so Spawn("SpawnXP") gives: click eSpawnerClick,
		// click SpawnXP, click SpawnRAND, click eCloseClicked, wait 1.
		return new[] { "click eSpawnerClick" }
			.Concat(spawnButtons.SelectMany(b => new[] { "click " + b, b.StartsWith("SpawnPuppy") ? "click SpawnDROP" : "click SpawnRAND" }))
			.Concat(new[] { "click eCloseClicked", "wait 1" });
	}

	[Fact]
	public void TappingTheTableDropsACoinFromThePlayersCoins()
	{
		using (Game game = new Game())
		{
			// The table starts with 50 Basic clones; the tap adds a 51st and takes it from the
			// player's 50 coins.
			string output = game.Run("screen", "tap 320 480", "screen", "player coins", "labels coinText");

			Assert.Contains("open: Basic(Clone) x50", output);
			Assert.Contains("open: Basic(Clone) x51", output);
			Assert.Contains("data.coins = 49", output);
			Assert.Contains("UIMainHudReferences/coinText: 49", output);
		}
	}

	[Fact]
	public void TheLimiterStopsTheSixthQuickDropAndRefillsAfterItsWait()
	{
		using (Game game = new Game())
		{
			// Of six quick taps, five drop (50 + 5 = 55) and the sixth gets one limiterBuzz; after
			// the 3-second wait one more tap drops again, giving 56.
			string output = game.Run(Session(Times(6, "tap 320 480"), new[] { "screen", "wait 3", "tap 320 480", "screen" }));

			Assert.Single(Regex.Matches(output, "audio: limiterBuzz"));
			Assert.Contains("open: Basic(Clone) x55", output);
			Assert.Contains("open: Basic(Clone) x56", output);
		}
	}

	[Fact]
	public void TapsDropNothingWhileTheHudIsHiddenOrOffTheDropZone()
	{
		using (Game game = new Game())
		{
			// The first tap at 320 900 lies off the drop zone, and the second comes after the
			// spawner screen opens, so the coins must stay at 50.
			string output = game.Run("tap 320 900", "click eSpawnerClick", "frames 1", "tap 320 480", "player coins");

			Assert.Contains("data.coins = 50", output);
		}
	}

	[Fact]
	public void WithNoCoinsLeftATapDropsNothing()
	{
		using (Game game = new Game())
		{
			// Eleven rounds of five taps make 55 taps, more than the 50 starting coins; only the
			// final group prints the table around one last tap.
			string output = game.Run(Session(Times(11, "tap 320 480", "tap 320 480", "tap 320 480", "tap 320 480", "tap 320 480", "wait 2.8"),
				new[] { "screen", "tap 320 480", "screen", "player data.coins" }));

			// The only two screen lines are the ones just before and after the final tap, so equal
			// counts mean that tap dropped nothing.
			MatchCollection tables = Regex.Matches(output, "open: Basic\\(Clone\\) x[0-9]+");
			Assert.Equal(tables[0].Value, tables[1].Value);
			// Output lines end with "\n", so the last printed line must be exactly the empty coin
			// count.
			Assert.EndsWith("data.coins = 0\n", output);
		}
	}

	[Fact]
	public void ACoinInTheCollectorIsBankedWithItsXP()
	{
		using (Game game = new Game())
		{
			// Banking one small coin takes coins from 50 to 51 and is expected to leave XP at 2
			// and the HUD score at 1.
			string output = game.Run(Session(SkipTutorial, new[] { "trigger eObjectCollected smallCoin", "player data.coins", "player data.xp", "labels score" }));

			Assert.Contains("audio: coinCollect", output);
			Assert.Contains("data.coins = 51", output);
			Assert.Contains("data.xp = 2", output);
			Assert.Contains("UIMainHudReferences/score: 1", output);
		}
	}

	[Fact]
	public void DuringTheTutorialBankedCoinsGiveNoXPAndItsPuppyAdvancesIt()
	{
		using (Game game = new Game())
		{
			// The wait of 12 seconds comes before the prize is banked; "player prize2[2].total" is
			// expected to print the slot's totalCount line.
			string output = game.Run("trigger eObjectCollected smallCoin", "player data.xp", "wait 12", "trigger eObjectCollected prize", "player tutorialId", "player prize2[2].total");

			// The same small coin that gives data.xp = 2 after SkipTutorial leaves it at 1 here.
			Assert.Contains("data.xp = 1", output);
			Assert.Contains("data.tutorialId = 2", output);
			Assert.Contains("data.prize2[2].totalCount = 1", output);
		}
	}

	[Fact]
	public void EnoughXPRaisesTheLevelAndTheLevelUpDialogFollows()
	{
		using (Game game = new Game())
		{
			// Forty small coins must reach level 2; the dialog's level count is read only after a
			// 2-second wait.
			string output = game.Run(Session(SkipTutorial, Times(40, "trigger eObjectCollected smallCoin"), new[] { "labels levelText", "wait 2", "labels levelUpCount" }));

			Assert.Contains("UIMainHudReferences/levelText: 2", output);
			Assert.Contains("audio: levelUp", output);
			Assert.Contains("UIHudDialogReferences/levelUpCount: 2", output);
			Assert.Equal("", game.Errors);
		}
	}

	/// <summary>The editor raises the XP coin to its top level and the level by levelOneClicks; XP coins then level up once, and OK closes the dialog.</summary>
	static string[] LevelUpFrom(int levelOneClicks, int xpCoins)
	{
		// Spawn gets one "SpawnXP" per XP coin, so spawned and collected XP coins match:
		// LevelUpFrom(8, 4) spawns four and banks four; the script ends with "screen dlg" so
		// callers can see whether any dialog is still open.
		return Session(new[] { "click eEditorClick" }, Times(9, "click ePlusLevelXP"), Times(levelOneClicks, "click ePlusLevel1"), new[] { "click eCloseClicked", "wait 1" },
			Spawn(Enumerable.Repeat("SpawnXP", xpCoins).ToArray()), Times(xpCoins, "trigger eObjectCollected xpCoin"), new[] { "wait 3", "click eHudDialogOk", "wait 1", "screen dlg" });
	}

	[Fact]
	public void AtLevelTenTheReviewDialogFollowsTheLevelUpAndOnceAcceptedDoesNotReturnAfterARestart()
	{
		using (Game game = new Game())
		{
			// The first run must reach level 10 and show the review dialog, which is accepted with
			// OK before "key escape"; the second run starts from that save and must reach level
			// 15.
			string first = game.Run(Session(SkipTutorial, LevelUpFrom(8, 4), new[] { "click eHudDialogOk", "wait 1", "key escape" }));
			string second = game.Run(LevelUpFrom(4, 6));

			Assert.Contains("analytics: LogEventWithParameters Level Up {Level=10}", first);
			Assert.Contains("open: UIHudDialogReferences/dlgAskForReview", first);
			Assert.Contains("analytics: LogEventWithParameters Level Up {Level=15}", second);
			// After the level-15 dialog is closed, "screen dlg" must show only mainMenu, so the
			// review dialog did not open again.
			Assert.EndsWith("> screen dlg\nactiveId: mainMenu\n", second);
			Assert.Equal("", game.Errors);
		}
	}

	[Fact]
	public void EachSpecialCoinDoesWhatItsKindDoes()
	{
		using (Game game = new Game())
		{
			// One of each of seven special coins is spawned and then banked, and the HUD and data
			// values are read after a 3-second wait.
			string output = game.Run(Session(SkipTutorial,
				Spawn("SpawnXP", "SpawnBonus", "SpawnDollar", "SpawnKarma", "SpawnComet", "SpawnBlitz", "SpawnSpinToken"),
				new[] { "trigger eObjectCollected xpCoin", "trigger eObjectCollected bonusCoin", "trigger eObjectCollected premiumCoin",
					"trigger eObjectCollected karmaCoin", "trigger eObjectCollected spinToken", "trigger eObjectCollected cometCoin",
					"trigger eObjectCollected blitzCoin", "wait 3", "player data", "player bonusCoins", "labels", "screen" }));

			// The HUD counters (goldBarCounter, bucksCounter, spinTokenCount) must match the data
			// values printed by "player".
			Assert.Contains("data.xp = 36", output);
			Assert.Contains("dataExt.bonusCoins = 32", output);
			Assert.Contains("UIMainHudReferences/goldBarCounter: 32", output);
			Assert.Contains("data.dollars = 11", output);
			Assert.Contains("UIMainHudReferences/bucksCounter: 11", output);
			Assert.Contains("data.karma = 10", output);
			Assert.Contains("data.spinTokens = 2", output);
			Assert.Contains("UIMainHudReferences/spinTokenCount: 2", output);
			Assert.Contains("UICommonReferences/uiMainHudBlastOuts/boXPCoinCounter: +10", output);
			Assert.Contains("open: CometFall(Clone)", output);
			Assert.Contains("open: Basic(Clone) x56", output);
			Assert.Equal("", game.Errors);
		}
	}

	[Fact]
	public void APrizeThatCompletesARecipeQueuesTheRecipeCompleteDialog()
	{
		using (Game game = new Game())
		{
			// ePrizeMaxOut runs before the puppy prize spawns; "labels chipName" follows one more
			// banked coin.
			string output = game.Run(Session(SkipTutorial, new[] { "click eEditorClick", "click ePrizeMaxOut", "click eCloseClicked" },
				Spawn("SpawnPuppy"), new[] { "trigger eObjectCollected prize", "player prize2", "trigger eObjectCollected smallCoin", "labels chipName" }));

			// Two totalCount lines stay at 100 and one reads 101, so the banked prize added to one
			// slot.
			Assert.Equal(2, Regex.Matches(output, "totalCount = 100\n").Count);
			Assert.Single(Regex.Matches(output, "totalCount = 101\n"));
			Assert.Contains("audio: rewardUp", output);
			Assert.DoesNotContain("UIHudDialogReferences/chipName: \n", output);
			Assert.Equal("", game.Errors);
		}
		// With the first coin slot at its top level, the later coin slots' recipes are still checked.
		using (Game game = new Game())
		{
			// Nine ePlusLevelBonus clicks raise a coin slot's level before the prize is banked.
			string output = game.Run(Session(SkipTutorial, new[] { "click eEditorClick", "click ePrizeMaxOut" }, Times(9, "click ePlusLevelBonus"),
				new[] { "click eCloseClicked" }, Spawn("SpawnPuppy"), new[] { "trigger eObjectCollected prize" }));

			// Leaving off the first letter lets the check pass whether the line begins "Recipe" or
			// "recipe".
			Assert.Contains("ecipe completed for slot", output);
			Assert.DoesNotMatch("(karma|special) recipe completed", output);
		}
	}

	[Fact]
	public void ACoinOffTheSideFeedsKarmaAndThePortalBanksCoinsWhileOpen()
	{
		using (Game game = new Game())
		{
			// A coin at cDeadZone adds karma; a portal trigger before any portal exists prints
			// "nothing to trigger"; after the portal is spawned and six coins banked (50 + 6 =
			// 56), a coin through the portal makes 57.
			string output = game.Run(Session(SkipTutorial, new[] { "trigger cDeadZone smallCoin", "player data.karma", "trigger ePortalCoinCollected smallCoin" },
				Spawn("SpawnPortal"), Times(6, "trigger eObjectCollected smallCoin"),
				new[] { "trigger eObjectCollected portalCoin", "player data.coins", "trigger ePortalCoinCollected smallCoin", "player data.coins" }));

			Assert.Contains("data.karma = 1", output);
			Assert.Contains("nothing to trigger: ePortalCoinCollected", output);
			Assert.Contains("audio: portalSpark", output);
			Assert.Contains("data.coins = 56", output);
			Assert.Contains("data.coins = 57", output);
			Assert.Equal("", game.Errors);
		}
	}

	[Fact]
	public void CoinsRegenerateOverTimeUpToTheLevelsLimit()
	{
		using (Game game = new Game())
		{
			// Two taps take the 50 coins to 48; the checks expect 49 after 1.5 seconds with
			// regenText at 30, 50 after 31 more seconds, and still 50 after another 31.
			string output = game.Run("tap 320 480", "tap 320 480", "wait 1.5", "player data.coins", "labels regenText",
				"wait 31", "player data.coins", "wait 31", "player data.coins");

			Assert.Contains("data.coins = 49", output);
			Assert.Contains("UIMainHudReferences/regenText: 30", output);
			Assert.Contains("audio: coinRegen", output);
			// coinRegen plays in the last wait too, yet the coins stay at 50.
			Assert.EndsWith("data.coins = 50\n> wait 31\naudio: coinRegen\n> player data.coins\ndata.coins = 50\n", output);
		}
	}
	[Fact]
	public void DroppingForMinutesStocksTheTableWithSpecialCoinsAndPrizes()
	{
		using (Game game = new Game())
		{
			// ePlusCoin100 runs before 150 rounds of one tap and a 4-second wait, about 600
			// seconds of dropping.
			string output = game.Run(Session(SkipTutorial, new[] { "click eEditorClick", "click ePlusCoin100", "click eCloseClicked" },
				Times(150, "tap 320 480", "wait 4"), new[] { "screen" }));

			Assert.Matches("open: (XP|Bonus|Magnet|Karma|Blitz|Comet|Portal|Prize|Premium|Jester)\\(Clone\\)", output);
			// Prize clones are expected with names made of digits, an underscore, letters, an
			// underscore and one of a, b or c.
			Assert.Matches("open: [0-9]+_[a-zA-Z]+_[abc]\\(Clone\\)", output);
			Assert.Equal("", game.Errors);
		}
	}
}
