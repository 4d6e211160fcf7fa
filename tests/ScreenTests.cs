/*
 * Checks the prize wheel and the prize cabinet after the tutorial skip. The wheel test lists all
 * data fields before and after a spin and compares them. The cabinet test fills prizes through the
 * editor, sells one, and reads the slot counts and the HUD labels.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static Game;

public class ScreenTests
{
	[Fact]
	public void ASpinWithATokenWinsAPrizeAndWithNoneOffersTokensAndSpendsNothing()
	{
		using (Game game = new Game())
		{
			string output = game.Run(Session(SkipTutorial, new[] { "click eSpinClick", "wait 1", "player data.", "click eWheelSpinClick", "wait 10",
				"screen dlg_btn_ok", "player data.", "click eDialogOkClick", "wait 1", "click eWheelSpinClick", "wait 1", "screen dlg_tokens_ok", "player spinTokens" }));

			// Splitting on the listing prompt and keeping each part up to the next prompt gives
			// the listing before the spin at index 1 and after it at index 2.
			string[] players = Regex.Split(output, "> player data.\n").Select(p => p.Split('>')[0]).ToArray();
			Assert.Contains("audio: rewardUp", output);
			Assert.Contains("data.spinTokens = 1", players[1]);
			Assert.Contains("data.spinTokens = 0", players[2]);
			// With the token lines taken out, the two listings must still differ, so the spin
			// changed some other field.
			Assert.NotEqual(players[1].Replace("data.spinTokens = 1", ""), players[2].Replace("data.spinTokens = 0", ""));
			Assert.Contains("open: SceneWheel/UIGrandWheelReferences/dlg_btn_ok", output);
			Assert.Contains("open: SceneWheel/UIGrandWheelReferences/dlg_tokens_ok", output);
			Assert.EndsWith("data.spinTokens = 0\n", output);
			Assert.Equal("", game.Errors);
		}
	}

	[Fact]
	public void SellingAPrizeTakesItAndTheTableShowsItsCoinsAndDollars()
	{
		using (Game game = new Game())
		{
			string output = game.Run(Session(SkipTutorial, new[] { "click eEditorClick", "click ePrizeBoom", "click eCloseClicked", "wait 1",
				"click ePrizeCabinetClick", "wait 1", "click eSellPrizeBtn prizeId=3 colorId=0", "wait 2", "labels slots2/count", "player prize3[0]",
				"click eSellPrizeBtn prizeId=3 colorId=0", "click ePCCloseClicked", "wait 1", "labels coinText", "labels bucksCounter" }));

			// colorId=0 is the yellow slot. After one sale it reads 0 and its sell button is
			// switched off, while blue keeps 1.
			Assert.Contains("slots2/countYellow: x 0", output);
			Assert.Contains("slots2/countBlue: x 1", output);
			Assert.Contains("data.prize3[0].totalCount = 0", output);
			Assert.Contains("switched off: btnSellYellow", output);
			Assert.Contains("UIMainHudReferences/coinText: 65", output);
			Assert.Contains("UIMainHudReferences/bucksCounter: 11", output);
			Assert.Equal("", game.Errors);
		}
	}
}
