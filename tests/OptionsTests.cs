/*
 * Checks options and what lasts between runs: the sound switches, the stats dialog, coins earned
 * while away, a dialog queued behind the no-network message, and the table laid again after a
 * restart. Tests on time away end a session with pause and push the saved leave time back in
 * playerprefs.json before the next Run. Each later Run on the same Game is a new process over that
 * data folder.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static Game;

public class OptionsTests
{
	[Fact]
	public void ASoundSwitchedOffStaysOffAfterARestart()
	{
		using (Game game = new Game())
		{
			string first = game.Run(Session(SkipTutorial, new[] { "click eOptionsClick", "wait 1", "click eSoundOff", "click eMusicOff",
				"screen btn", "click eOptionsClose", "wait 1", "key escape" }));
			// The new process starts from saved data only. The coin would play a sound and the
			// music object would open if the switches had not been kept.
			string next = game.Run("trigger eObjectCollected smallCoin", "screen BGMusic", "click eOptionsClick", "wait 1", "screen btn");

			Assert.Contains("open: SceneOptions/UIOptionReferences/btnSoundOff", first);
			Assert.DoesNotContain("audio:", next);
			Assert.DoesNotContain("open: permanentUI/AudioReferences/BGMusic", next);
			Assert.Contains("open: SceneOptions/UIOptionReferences/btnSoundOff", next);
			Assert.Contains("open: SceneOptions/UIOptionReferences/btnMusicOff", next);
			Assert.Equal("", game.Errors);
		}
	}

	[Fact]
	public void TheStatsDialogShowsThePlayersFigures()
	{
		using (Game game = new Game())
		{
			// One tap leaves 49 coins, the figure the later tests build on.
			string output = game.Run(Session(SkipTutorial, new[] { "tap 320 480", "click eOptionsClick", "wait 1", "click eStatsTapped",
				"labels UIOptionReferences", "click eStatsDialogOk", "screen dialogGroup" }));

			Assert.Contains("UIOptionReferences/level: 1", output);
			Assert.Contains("UIOptionReferences/currentCoins: 49", output);
			Assert.Contains("UIOptionReferences/regenLimit: 50", output);
			Assert.Contains("UIOptionReferences/OfflineRegenMin: 1", output);
			Assert.EndsWith("> screen dialogGroup\nactiveId: options\n", output);
			Assert.Equal("", game.Errors);
		}
	}

	[Fact]
	public void AResumeAfterTimeAwayAddsCoinsAndWelcomesBackButAQuickOneDoesNot()
	{
		using (Game game = new Game())
		{
			game.Run(Session(SkipTutorial, new[] { "tap 320 480", "wait 1", "pause" }));
			MoveLeaveTimeBack(game, 120);

			string output = game.Run("resume", "player data.coins", "screen welcome", "labels earnedCoins", "click eHudDialogOk", "wait 1",
				"pause", "resume", "screen welcome");

			// One tap left 49 coins, and 120 seconds away earns 1, which brings them to the regen
			// limit of 50 that the stats test shows.
			Assert.Contains("data.coins = 50", output);
			Assert.Contains("open: UIHudDialogReferences/welcomeDialogGroup", output);
			Assert.Contains("UIHudDialogReferences/earnedCoins: 1", output);
			// Only the answer to the last screen query, after the quick pause and resume, must
			// lack the welcome dialog.
			Assert.DoesNotContain("welcomeDialogGroup", output.Substring(output.LastIndexOf("> screen welcome")));
			Assert.Equal("", game.Errors);
		}
	}

	[Fact]
	public void AColdStartAfterTimeAwayAddsCoinsAndWelcomesBack()
	{
		using (Game game = new Game())
		{
			game.Run(Session(SkipTutorial, new[] { "tap 320 480", "wait 1", "tap 320 480", "wait 1", "tap 320 480", "wait 1", "pause" }));
			MoveLeaveTimeBack(game, 600);

			string output = game.Run("player data.coins", "screen welcome", "labels earnedCoins");

			Assert.Contains("data.coins = 50", output);
			Assert.Contains("open: UIHudDialogReferences/welcomeDialogGroup", output);
			// Three taps leave 47, and 600 seconds away earns 3, again up to the limit of 50.
			Assert.Contains("UIHudDialogReferences/earnedCoins: 3", output);
			Assert.Equal("", game.Errors);
		}
	}

	/// <summary>Moves the saved leave time back, as if that many seconds had passed.</summary>
	static void MoveLeaveTimeBack(Game game, int seconds)
	{
		string prefs = Path.Combine(game.Data, "playerprefs.json");
		File.WriteAllText(prefs, Regex.Replace(File.ReadAllText(prefs), "(timeStamp\\\\u003E)([0-9.]+)",
			m => m.Groups[1].Value + (double.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture) - seconds).ToString(CultureInfo.InvariantCulture)));
	}

	[Fact]
	public void WithNoNetworkTheHallOfFameAsksForTheInternetAndAQueuedDialogFollows()
	{
		using (Game game = new Game())
		{
			string output = game.Run(Session(SkipTutorial, new[] { "click eHallOfFameClick", "screen Group" },
				Enumerable.Repeat("trigger eObjectCollected smallCoin", 40), new[] { "wait 3", "screen Group", "click eHudDialogOk", "wait 3", "screen Group" }));
			// The split gives the text before the first query at index 0, then the text after each
			// of the three queries at 1 to 3.
			string[] screens = Regex.Split(output, "> screen Group\n");

			Assert.Contains("open: UIHudDialogReferences/internetAvailableDlgGroup", output);
			// After the forty coins and 3 seconds the level-up dialog is still held back behind
			// the internet dialog. It opens only after that dialog's OK.
			Assert.DoesNotContain("dlgLevelUpGroup", screens[2]);
			Assert.Contains("open: UIHudDialogReferences/dlgLevelUpGroup", screens[3]);
			Assert.Equal("", game.Errors);
		}
	}

	[Fact]
	public void ARestartLaysTheSavedTableAgain()
	{
		using (Game game = new Game())
		{
			string first = game.Run(Session(SkipTutorial, new[] { "click eSpawnerClick", "click SpawnKarma", "click SpawnRAND",
				"click eCloseClicked", "wait 1.3", "tap 320 480", "wait 1", "screen", "key escape" }));
			string next = game.Run("screen");

			Assert.Contains("open: Karma(Clone)", first);
			Assert.Contains("open: Karma(Clone)", next);
			// The count of Basic clones in the two screen listings must match, so the restart lays
			// the same number.
			Assert.Equal(Regex.Match(first, "open: Basic\\(Clone\\) x[0-9]+").Value, Regex.Match(next, "open: Basic\\(Clone\\) x[0-9]+").Value);
			Assert.Equal("", game.Errors);
		}
	}
}
