/*
 * Checks the coin lab's research, speed-up and instant upgrade, each from a fresh data folder
 * after the tutorial skip. A second Run on the same Game starts a new process over the same
 * folder, so what it prints shows what the first session saved.
 */
using Xunit;
using static Game;

public class LabTests
{
	[Fact]
	public void ResearchConsumesTheRecipeAndASpeedUpCompletesItIntoTheSavedGame()
	{
		using (Game game = new Game())
		{
			string output = game.Run(Session(SkipTutorial, new[] { "click eEditorClick", "click ePrizeMaxOut", "click eCloseClicked",
				"wait 1", "click eLabClick", "wait 1", "click eResearchBtnClicked index=1", "player prize10[2].total", "labels Notification/title",
				"click eSpeedUpBtnClicked index=1", "wait 2", "click eLabCloseClick", "wait 1", "key escape" }));
			// This runs after the first session ended with the escape key, so the level bonus and
			// dollars it prints come from saved data.
			string next = game.Run("player levelBonus", "player dollars");

			// Research must take one recipe from prize10[2], which the editor's max-out filled
			// first.
			Assert.Contains("data.prize10[2].totalCount = 99", output);
			Assert.Contains("audio: upgradeStarted", output);
			Assert.Contains("audio: upgradeComplete", output);
			Assert.Contains("data.levelBonusCoin = 2", next);
			Assert.Contains("data.dollars = 8", next);
			Assert.Equal("", game.Errors);
		}
	}

	[Fact]
	public void WithoutTheRecipeResearchOpensTheNeedRecipeDialogAndTakesNothing()
	{
		using (Game game = new Game())
		{
			string output = game.Run(Session(SkipTutorial, new[] { "click eLabClick", "wait 1",
				"click eResearchBtnClicked index=1", "wait 1", "screen dlgNeedRecipe", "player levelBonus" }));

			Assert.Contains("open: SceneCoinLab/UICoinLabReferences/dlgNeedRecipeRegular0", output);
			Assert.DoesNotContain("audio: upgradeStarted", output);
			Assert.Contains("data.levelBonusCoin = 1", output);
			Assert.Equal("", game.Errors);
		}
	}

	[Fact]
	public void InstantUpgradesSpendDollarsUntilTooFewOpenTheNeedDollarsDialog()
	{
		using (Game game = new Game())
		{
			string output = game.Run(Session(SkipTutorial, new[] { "click eLabClick", "wait 1",
				"click eInstantUpgradeClicked index=1", "wait 1", "click eInstantUpgradeClicked index=1", "wait 1", "click eInstantUpgradeClicked index=1", "wait 1",
				"player dollars", "player levelBonus", "screen dlgNeedDollars" }));

			// The level bonus starts at 1, which the need-recipe test reads with nothing done. So
			// two of the three instant upgrades went through, and the third, with 0 dollars,
			// opened the need-dollars dialog.
			Assert.Contains("data.dollars = 0", output);
			Assert.Contains("data.levelBonusCoin = 3", output);
			Assert.Contains("open: SceneCoinLab/UICoinLabReferences/dlgNeedDollarsRegular0", output);
			Assert.Equal("", game.Errors);
		}
	}
}
