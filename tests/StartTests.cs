/*
 * Checks what a new player starts with and that a save made by the back key carries into a later
 * Run on the same Game, driving the game through text commands and reading their printed output.
 */
using Xunit;

public class StartTests
{
	[Fact]
	public void NewPlayerStartsOnTheMainTableFromTheEconomy()
	{
		using (Game game = new Game())
		{
			string output = game.Run("screen", "player", "labels UIMainHud");

			Assert.Contains("activeId: mainMenu", output);
			Assert.Contains("data.level = 1", output);
			Assert.Contains("data.coins = 50", output);
			Assert.Contains("data.dollars = 10", output);
			Assert.Contains("data.inTutorialMode = True", output);
			Assert.Contains("dataExt.bonusCoins = 30", output);
			Assert.Contains("UIMainHudReferences/coinText: 50", output);
			Assert.Contains("UIMainHudReferences/levelText: 1", output);
			Assert.Equal("", game.Errors);
		}
	}

	[Fact]
	public void TheBackKeySavesAndTheNextStartLoadsThatGame()
	{
		using (Game game = new Game())
		{
			// One tap spends a coin, taking 50 to 49; "key escape" is expected to end this run
			// before "player coins" prints, so no data.coins line appears.
			string first = game.Run("tap 320 480", "key escape", "player coins");
			Assert.DoesNotContain("data.coins", first);

			// This second Run on the same Game must load the saved 49 rather than set up a new
			// player.
			string second = game.Run("player coins", "labels coinText");

			Assert.DoesNotContain("New Player", second);
			Assert.Contains("data.coins = 49", second);
			Assert.Contains("UIMainHudReferences/coinText: 49", second);
		}
	}
}
