/*
 * Runs the tutorial end to end, leaves its first tip alone until it times out, restarts the game
 * mid-step, and runs the editor's automation to check its CSV stats file. Each test reads the
 * printed output or files written under game.Data, and most checks expect game.Errors to stay
 * empty.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static Game;

public class TutorialTests
{
	[Fact]
	public void ANewPlayerPlaysTheTutorialThroughEveryScreenToItsEnd()
	{
		using (Game game = new Game())
		{
			// Each step's dialog shows its delay after the step begins, on the tutorial's once-a-second tick.
			string output = game.Run(
				"wait 2.1", "click eTutorialTapped", "wait 3.1", "trigger eObjectCollected prize", "wait 3.1", "click ePrizeCabinetClick", "wait 2.1",
				"click eSellPrizeBtn prizeId=2 colorId=2", "wait 2.6", "click ePCCloseClicked", "wait 3.1", "trigger eObjectCollected cometCoin", "wait 5.1",
				"click eLabClick", "wait 3.1", "click eTutorialTapped", "wait 1.1", "click eInstantUpgradeClicked index=6", "wait 1.1", "click eLabCloseClick",
				"wait 1.1", "trigger eObjectCollected cometCoin", "wait 4.1", "click eTutorialTapped", "wait 2.1", "click eTutorialTapped", "wait 1.1",
				"click eKarmaClicked", "wait 4.1", "click eTutorialTapped", "wait 2.1", "click eTutorialTapped", "wait 1.1", "click eTutorialTapped", "wait 1.1",
				"click eQuestClicked", "wait 2.1", "click eTutorialTapped", "wait 1.1", "click eQuestIslandClick name=island_cannon", "wait 2.1",
				"click eTutorialTapped", "wait 1.1", "click eQuestCellClick cellId=2", "wait 2.1", "click eTutorialTapped", "wait 1.1",
				"click eQuestCardCloseClick", "wait 1.1", "click eQuestCloseClick", "wait 2.1", "click eSpinClick", "wait 2.1",
				"click eWheelSpinClick", "wait 10", "click eDialogOkClick", "wait 1.1", "click eWheelCloseClick", "wait 2.1",
				"click eTutorialTapped", "wait 3.1", "click eTutorialTapped", "wait 3", "player tutorialId", "player inTutorialMode", "player data.coins",
				"screen karmaPotionBtn");

			// After the full script the tutorial must stand at step 29, be switched off, have left
			// at least 100 coins, show the karma potion button and write kTutorialComplete to
			// playerprefs.json.
			Assert.Contains("upgradeComplete", output);
			Assert.Contains("data.tutorialId = 29", output);
			Assert.Contains("data.inTutorialMode = False", output);
			// Regex.Match takes the first data.coins line, and the script prints data.coins only
			// once.
			Assert.True(int.Parse(Regex.Match(output, "data.coins = ([0-9]+)").Groups[1].Value) >= 100);
			Assert.Contains("open: UIMainHudReferences/karmaPotionBtn", output);
			Assert.Contains("kTutorialComplete", File.ReadAllText(Path.Combine(game.Data, "playerprefs.json")));
			Assert.Equal("", game.Errors);
		}
		// Left alone, the first tip stays up its whole fade time from when it shows, then the tutorial goes on.
		using (Game game = new Game())
		{
			// Eight seconds in, the tutorial is still at step 0; three seconds later it must have
			// moved to step 1.
			string output = game.Run("wait 8", "player tutorialId", "wait 3", "player tutorialId");

			Assert.Contains("data.tutorialId = 0\n", output);
			Assert.EndsWith("data.tutorialId = 1\n", output);
		}
	}

	[Fact]
	public void ARestartInsideTheCabinetGoesOnFromTheStepThatOpensIt()
	{
		using (Game game = new Game())
		{
			// This run stops with "key escape" one second after the cabinet opens, mid-step.
			game.Run("wait 2.1", "click eTutorialTapped", "wait 3.1", "trigger eObjectCollected prize", "wait 3.1", "click ePrizeCabinetClick", "wait 1", "key escape");
			// The next run must resume at step 2, so the cabinet has to be clicked again before a
			// prize can be sold.
			string output = game.Run("player tutorialId", "wait 3.1", "click ePrizeCabinetClick", "wait 2.1", "click eSellPrizeBtn prizeId=2 colorId=2", "player tutorialId");

			Assert.Contains("data.tutorialId = 2", output);
			// Selling prizeId 2 with colorId 2 is logged as "2_2", and the step must end at 4.
			Assert.Contains("analytics: LogEventWithParameters Prize Sold {Prize=2_2}", output);
			Assert.EndsWith("data.tutorialId = 4\n", output);
			Assert.Equal("", game.Errors);
		}
	}

	[Fact]
	public void TheAutomationRunWritesItsHeaderAndARowPerCycleThatCountsSessions()
	{
		using (Game game = new Game())
		{
			// Automation runs for 400 seconds before the editor stops it.
			game.Run(Session(SkipTutorial, new[] { "click eEditorClick", "click eStartAutomation", "click eCloseClicked",
				"wait 400", "click eEditorClick", "click eStopAutomation" }));

			// Single throws unless exactly one cpstats CSV was written.
			string[] rows = File.ReadAllLines(Directory.GetFiles(game.Data, "*cpstats-*.csv").Single());
			Assert.StartsWith("Hours(TS:60), Level, CoinsBanked", rows[0]);
			// The first data row is expected to show level 1 and no banked coins.
			Assert.Matches("^[0-9.]+,1,0,", rows[1]);
			// Column index 7 is expected to be at least 1; the row is passed as the failure
			// message.
			Assert.True(int.Parse(rows[1].Split(',')[7]) >= 1, rows[1]);
			Assert.Equal("", game.Errors);
		}
	}
}
