/*
 * Checks the quest screen: paying for cells on an island's card, a locked island, an unpaid key
 * purchase and revealing a whole card. Cell ids in clicks count from 1 while cellsStateList is
 * read from 0, so cellId=2 is index 1.
 */
using System.Collections.Generic;
using Xunit;
using static Game;

public class QuestTests
{
	static string[] OnTheCannonCard(params string[] commands)
	{
		// Puts the given commands after the tutorial skip and the steps that open the cannon
		// island's card.
		return Session(SkipTutorial, new[] { "click eQuestClicked", "wait 1", "click eQuestIslandClick name=island_cannon", "wait 1" }, commands);
	}

	[Fact]
	public void ACellPaidWithBonusCoinsIsChargedAndSavedRevealed()
	{
		using (Game game = new Game())
		{
			// The second Run reads the cell from saved data, after this session closed the card
			// and quest screens and pressed escape.
			string output = game.Run(OnTheCannonCard("click eQuestCellClick cellId=2", "wait 2", "player bonusCoins", "click eQuestCardCloseClick", "click eQuestCloseClick", "wait 1", "key escape"));
			string next = game.Run("player questCards[0].cellsStateList[1]");

			Assert.Contains("audio: cellReveal", output);
			Assert.Contains("dataExt.bonusCoins = 25", output);
			Assert.Contains("dataExt.questCards[0].cellsStateList[1] = True", next);
			Assert.Equal("", game.Errors);
		}
	}

	[Fact]
	public void ALockedIslandOpensTheLockedDialogAndNoCard()
	{
		using (Game game = new Game())
		{
			string output = game.Run(Session(SkipTutorial, new[] { "click eQuestClicked", "wait 1",
				"click eQuestIslandClick name=island_shield", "screen quest", "click eQuestDialogOkClick", "screen Dialog" }));

			Assert.Contains("open: SceneQuest/quest_card_dialogs_references/lockedIslandDialog", output);
			Assert.DoesNotContain("Shield(Clone)", output);
			Assert.EndsWith("> screen Dialog\nactiveId: quest\n", output);
			Assert.Equal("", game.Errors);
		}
	}

	[Fact]
	public void ACellThePlayerCannotPayOpensTheKeyDialogWhoseUnpaidKeyRevealsNothing()
	{
		using (Game game = new Game())
		{
			string output = game.Run(OnTheCannonCard("click eQuestCellClick cellId=3", "screen keyDialog", "click eQuestDialogOkClick", "wait 1",
				"player questCards[0].cellsStateList[2]", "player prize4[0].total"));

			Assert.Contains("open: SceneQuest/quest_card_dialogs_references/keyDialog", output);
			// The key dialog's OK starts a purchase under PAYCODE_17 that fails. Cell 3 (index 2)
			// therefore stays hidden and no prize4 is given.
			Assert.Contains("billing: PAYCODE_17 -> OnOrderFailed", output);
			Assert.Contains("dataExt.questCards[0].cellsStateList[2] = False", output);
			Assert.Contains("data.prize4[0].totalCount = 0", output);
			Assert.Equal("", game.Errors);
		}
	}

	[Fact]
	public void TheLastCellRevealsTheCardAndMakesItsPowerTheKarmaType()
	{
		using (Game game = new Game())
		{
			List<string> commands = new List<string>(Session(SkipTutorial, new[] { "click eEditorClick", "click ePrizeMaxOut",
				"click ePlusDollars100", "click ePlusBonus count=100", "click eCloseClicked", "wait 1", "click eQuestClicked", "wait 1", "click eQuestIslandClick name=island_cannon", "wait 1" }));
			// Cells 1 to 12 are each clicked and given 2 seconds. The editor's dollars, bonus and
			// full prizes from before are there to pay for them.
			for (int cell = 1; cell <= 12; cell++) commands.AddRange(new[] { "click eQuestCellClick cellId=" + cell, "wait 2" });
			commands.AddRange(new[] { "player questCards[0].cardRevealState", "player karmaType", "click eQuestCardCloseClick", "screen Tick" });

			string output = game.Run(commands.ToArray());

			Assert.Contains("audio: questUnlock", output);
			Assert.Contains("dataExt.questCards[0].cardRevealState = True", output);
			// The revealed cannon card sets karma type 4, and its tick must show on the quest
			// screen once the card is closed.
			Assert.Contains("data.karmaType = 4", output);
			Assert.Contains("open: SceneQuest/quest_references/cannonTick", output);
			Assert.Equal("", game.Errors);
		}
	}
}
