/*
 * Drives the host through two karma features, the full-karma shield and the instant-karma potion,
 * each in a new Game whose data folder is removed on disposal. Every session starts with the
 * tutorial skip and then types commands: clicks that fire named events with key=value arguments,
 * waits in seconds, and player and screen queries whose printed answers the assertions search. The
 * editor's events fill karma or change the potion count before the feature is used, and standard
 * error must stay empty.
 */
using Xunit;
using static Game;

public class KarmaTests
{
	[Fact]
	public void AtFullKarmaTheShieldRisesAndFallsWhenItsTimeRunsOut()
	{
		using (Game game = new Game())
		{
			string output = game.Run(Session(SkipTutorial, new[] { "click eKarmaClicked", "click eEditorClick", "click eOtherMaxKarma", "click eCloseClicked",
				"wait 1", "click eSetKarma karmaType=1", "click eKarmaClicked", "player data.karma", "screen shield", "wait 15", "screen shield",
				"click eSetKarma karmaType=4", "player data.karmaType" }));

			// The output is cut at the editor's first click, so only the karma click made before
			// karma was filled is checked: it must not play the collect sound.
			Assert.DoesNotContain("audio: karmaCollect", output.Substring(0, output.IndexOf("> click eEditorClick")));
			Assert.Contains("audio: coinShield", output);
			Assert.Contains("Karma Usage {Karma=Karma Max}", output);
			Assert.Contains("data.karma = 0", output);
			Assert.Contains("open: shieldLeftWall", output);
			// This matches the second screen query, whose whole answer is the active id, so 15
			// seconds after the raise no shield part is open.
			Assert.Contains("> screen shield\nactiveId: mainMenu\n>", output);
			Assert.EndsWith("data.karmaType = 4\n", output);
			Assert.Equal("", game.Errors);
		}
		// Shields raised again just after they fell stay up.
		using (Game game = new Game())
		{
			string[] raise = { "click eEditorClick", "click eOtherMaxKarma", "click eCloseClicked", "wait 1", "click eSetKarma karmaType=1", "click eKarmaClicked" };
			// Waiting 13.5 seconds lets the first shield fall, as the next assert shows. Only 3
			// seconds pass after the second raise, yet shieldLeft1 with its light and stars must
			// still be open.
			string output = game.Run(Session(SkipTutorial, raise, new[] { "wait 13.5", "screen shieldLeftWall" }, raise, new[] { "wait 3", "screen shieldLeft1" }));

			Assert.Contains("> screen shieldLeftWall\nactiveId: mainMenu\n>", output);
			Assert.EndsWith("open: shieldLeft1\nopen: shieldLeft1/HolyShieldLight\nopen: shieldLeft1/HolyShieldStars\n", output);
		}
	}

	[Fact]
	public void APotionFillsTheMeterAndWithNoneLeftTheUnpaidPurchaseAddsNone()
	{
		using (Game game = new Game())
		{
			// The karmaType=5 click comes before the HUD potion button and must find nothing on
			// screen. The type-3 click after that button uses one potion, which leaves the 2
			// asserted.
			string output = game.Run(Session(SkipTutorial, new[] { "click eInstantKarmaClick karmaType=5", "click eHudInstantKarmaClick", "click eInstantKarmaClick karmaType=3",
				"wait 1", "player data.karma", "player instantKarma", "click eEditorClick", "click ePlusPotion count=-2", "click eCloseClicked", "wait 1",
				"click eHudInstantKarmaClick", "click eInstantKarmaClick karmaType=3", "screen needPotionDlgGroup", "click eHudDialogOk", "wait 1", "player instantKarma" }));

			Assert.Contains("none on screen: eInstantKarmaClick karmaType=5", output);
			Assert.Contains("data.karma = 100", output);
			Assert.Contains("data.karmaType = 3", output);
			Assert.Contains("dataExt.instantKarmaCount = 2", output);
			Assert.Contains("open: UIHudDialogReferences/needPotionDlgGroup", output);
			// With 2 left and ePlusPotion count=-2, none remain. The dialog's OK then starts a
			// purchase under PAYCODE_09, which the host fails, so the count must end at 0.
			Assert.Contains("billing: PAYCODE_09 -> OnOrderFailed", output);
			Assert.EndsWith("dataExt.instantKarmaCount = 0\n", output);
			Assert.Equal("", game.Errors);
		}
		// With none left, the HUD's potion button asks for one, and closing that leaves the HUD unblocked.
		using (Game game = new Game())
		{
			// Here count=-3 takes the starting 3 potions straight to 0. Cancelling the request
			// dialog must leave only the active id on screen, with no Blocker.
			string output = game.Run(Session(SkipTutorial, new[] { "click eEditorClick", "click ePlusPotion count=-3", "click eCloseClicked", "wait 1",
				"click eZeroPotionClick", "screen needPotionDlgGroup", "click eHudDialogCancel", "wait 1", "screen Blocker" }));

			Assert.Contains("open: UIHudDialogReferences/needPotionDlgGroup", output);
			Assert.EndsWith("> screen Blocker\nactiveId: mainMenu\n", output);
		}
	}
}
