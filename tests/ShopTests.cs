using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;
using static Game;

public class ShopTests
{
	/// <summary>A purchase of 50 coins in the shop, and what it shows.</summary>
	static readonly string[] BuyFiftyCoins = Session(SkipTutorial, new[] { "click eShopClick", "wait 1", "click eBuyCoins amount=50", "wait 1", "player data.coins", "labels lblCoins" });

	[Fact]
	public void AShopPurchaseIsAnsweredUnpaidAndAddsNothing()
	{
		using (Game game = new Game())
		{
			string output = game.Run(BuyFiftyCoins);

			Assert.Contains("billing: PAYCODE_01 -> OnOrderFailed", output);
			Assert.Contains("data.coins = 50", output);
			Assert.Contains("SceneShop/UIShopReferences/lblCoins: 50", output);
			Assert.Equal("", game.Errors);
		}
	}

	/// <summary>
	/// The one test that runs the game in its own process: only a test's own call may make the
	/// billing stand-in answer paid.
	/// </summary>
	[Fact]
	public void APaidPurchaseAddsTheCoinsAndTheShopShowsThem()
	{
		using (Game game = new Game())
		{
			TextWriter console = Console.Out, errors = Console.Error;
			StringWriter output = new StringWriter(), error = new StringWriter();
			try
			{
				Console.SetOut(output);
				Console.SetError(error);
				CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
				PlayerPrefs.folder = game.Data;
				Engine.billingAnswersPaid = true;
				Scenes.Register();
				Engine.LoadScene(Scenes.Loading);
				Engine.Frame();
				Engine.Frame();
				foreach (string command in BuyFiftyCoins)
					Program.Execute(command.Split(' '));
			}
			finally
			{
				Engine.billingAnswersPaid = false;
				Console.SetOut(console);
				Console.SetError(errors);
			}

			Assert.Contains("billing: PAYCODE_01 -> OnOrderSuccess", output.ToString());
			Assert.Contains("data.coins = 100", output.ToString());
			Assert.Contains("SceneShop/UIShopReferences/lblCoins: 100", output.ToString());
			Assert.Equal("", error.ToString());
		}
	}
}
